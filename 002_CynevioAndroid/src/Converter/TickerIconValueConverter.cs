using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;
using Cynevio.Domains;

namespace Cynevio.Android.Converter
{
    /// <summary>
    /// Several feed types share one value. Each group above a break returns the same integer.
    /// </summary>
    public class TickerIconValueConverter : MvxValueConverter<Feed.FeedType, int>
    {

        protected override int Convert(Feed.FeedType value, Type targetType, object parameter, CultureInfo culture)
        {

            int Drawable = 0;

            switch (value)
            {
                case Feed.FeedType.News_Operative_Goal:
                case Feed.FeedType.News_Operative_Regular:
                case Feed.FeedType.News_Operative_Shootout:
                case Feed.FeedType.News_Operative_Singing:
                    Drawable = 2130837639;
                    break;
                case Feed.FeedType.News_Other:
                    Drawable = 2130837638;
                    break;
                case Feed.FeedType.TransferteFromField:
                case Feed.FeedType.TransferteToField:
                    Drawable = 2130837637;
                    break;
                case Feed.FeedType.ClubNews:
                    Drawable = 2130837641;
                    break;
                case Feed.FeedType.BabyNews:
                    Drawable = 2130837640;
                    break;
                // These types are mapped to 0 together with any unlisted type. Adding a case above
                // moves a type out of this group.
                case Feed.FeedType.News:
				case Feed.FeedType.News_Operative_Hot:
				case Feed.FeedType.News_Operative_Start:
                case Feed.FeedType.News_Operative_Result:
                case Feed.FeedType.BetTicker:
                case Feed.FeedType.CupTicker:
                default:
                    Drawable = 0;
                    break;
            }

            return Drawable;
        }
    }
}
