/*
 * Maps a ticker feed event type to the drawable resource id of its icon; grouped cases share one
 * icon, and types without an icon yield 0.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;
using Cynevio.Domains;

namespace Cynevio.Android.Converter
{
    /// <summary>
    /// Several feed types share one drawable. Each group above a break returns the same one.
    /// </summary>
    public class TickerIconValueConverter : MvxValueConverter<Feed.FeedType, int>
    {

        protected override int Convert(Feed.FeedType value, Type targetType, object parameter, CultureInfo culture)
        {

            int Drawable = 0;

            switch (value)
            {
                // All four goal variants, own goals included, use the goal icon.
                case Feed.FeedType.Goal:
                case Feed.FeedType.Headed_Goal:
                case Feed.FeedType.PenaltyKick_Goal:
                case Feed.FeedType.OwnGoal:
                    Drawable = Resource.Drawable.ticker_goal;
                    break;
                case Feed.FeedType.Yellow_Card:
                    Drawable = Resource.Drawable.ticker_yellow_card;
                    break;
                case Feed.FeedType.Substitution_Out:
                case Feed.FeedType.Substitution_In:
                    Drawable = Resource.Drawable.ticker_substitution;
                    break;
                case Feed.FeedType.Yellow_Red_Card:
                    Drawable = Resource.Drawable.ticker_yellow_red_card;
                    break;
                case Feed.FeedType.Red_Card:
                    Drawable = Resource.Drawable.ticker_red_card;
                    break;
                // These listed types behave exactly like default: they and any value not named
                // above return 0, which is never a valid resource id and which Drawable_Resource
                // in MvxImageView_ResIcon turns into no image.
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
