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
                case Feed.FeedType.Goal:
                case Feed.FeedType.Headed_Goal:
                case Feed.FeedType.PenaltyKick_Goal:
                case Feed.FeedType.OwnGoal:
                    Drawable = 2130837639;
                    break;
                case Feed.FeedType.Yellow_Card:
                    Drawable = 2130837638;
                    break;
                case Feed.FeedType.Substitution_Out:
                case Feed.FeedType.Substitution_In:
                    Drawable = 2130837637;
                    break;
                case Feed.FeedType.Yellow_Red_Card:
                    Drawable = 2130837641;
                    break;
                case Feed.FeedType.Red_Card:
                    Drawable = 2130837640;
                    break;
                // These types are mapped to 0 together with any unlisted type. Adding a case above
                // moves a type out of this group.
                case Feed.FeedType.Unknown:
				case Feed.FeedType.Default:
				case Feed.FeedType.Goal_Assist:
                case Feed.FeedType.PenaltyKick_Missed:
                case Feed.FeedType.Corner_Kick:
                case Feed.FeedType.Team_Captain:
                default:
                    Drawable = 0;
                    break;
            }

            return Drawable;
        }
    }
}
