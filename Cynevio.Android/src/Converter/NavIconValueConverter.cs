/*
 * Turns a navigation menu's type value into an Android drawable resource id for binding, using a
 * single switch with one case per listed enum member. Convert is the only member and keeps no
 * state, so the result depends on the value alone and repeated calls give the same id.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;
using Cynevio.ViewModels;

namespace Cynevio.Android.Converter
{
	/// <summary>
	/// Maps each menu type to its drawable. Unlisted types get 0, which
	/// MvxImageView_ResIcon.Drawable_Resource treats as clearing the image.
	/// </summary>
	public class NavIconValueConverter : MvxValueConverter<NavMenuViewModel.MenuType, int>
	{
		/// <summary>
		/// targetType, parameter and culture are never read, so every binding of the same MenuType
		/// gets the same id, whatever its target or converter parameter.
		/// </summary>
		protected override int Convert(NavMenuViewModel.MenuType value, Type targetType, object parameter, CultureInfo culture)
		{
			// Starts at 0, the same "no image" result the default branch gives, so the value
			// returned is never left unassigned.
			int Drawable = 0;

			// Each case assigns exactly one resource id and then breaks, so no member falls
			// through and picks up a neighbouring icon.
			switch (value)
			{
				case NavMenuViewModel.MenuType.Ticker:
					Drawable = Resource.Drawable.nav_ticker;
					break;
				case NavMenuViewModel.MenuType.News:
					Drawable = Resource.Drawable.nav_news;
					break;
                case NavMenuViewModel.MenuType.Cup:
                    Drawable = Resource.Drawable.nav_cup;
                    break;
                case NavMenuViewModel.MenuType.Radio:
                    // Also the streaming service's notification icon.
                    Drawable = Resource.Drawable.nav_radio;
                    break;
                case NavMenuViewModel.MenuType.BetTraining:
                    Drawable = Resource.Drawable.nav_bettraining;
                    break;
                case NavMenuViewModel.MenuType.FantasyAnswersQuiz:
                    Drawable = Resource.Drawable.nav_fantasy_answersquiz;
                    break;
                case NavMenuViewModel.MenuType.FantasyRanking:
                    Drawable = Resource.Drawable.nav_fantasy_ranking;
                    break;
                case NavMenuViewModel.MenuType.FantasyImageRating:
                    Drawable = Resource.Drawable.nav_fantasy_imagerating;
                    break;
                case NavMenuViewModel.MenuType.FantasyRaetselAbend:
                    Drawable = Resource.Drawable.nav_fantasy_raetselabend;
                    break;
                case NavMenuViewModel.MenuType.FantasyWissensCup:
                    Drawable = Resource.Drawable.nav_fantasy_wissenscup;
                    break;
                case NavMenuViewModel.MenuType.FantasyVideoPraediktor:
                    Drawable = Resource.Drawable.nav_fantasy_videopraediktor;
                    break;
                // Settings and Impressum share one icon; change both if either icon should differ.
                case NavMenuViewModel.MenuType.Settings:
                    Drawable = Resource.Drawable.nav_settings;
                    break;
                // FantasyLoten sits apart from the other fantasy cases, but it still has its own
                // drawable like they do.
                case NavMenuViewModel.MenuType.FantasyLoten:
                    Drawable = Resource.Drawable.nav_fantasy_loten;
                    break;
                case NavMenuViewModel.MenuType.Gewinnspiele:
                    Drawable = Resource.Drawable.nav_gewinnspiele;
                    break;
                case NavMenuViewModel.MenuType.Jobs:
                    Drawable = Resource.Drawable.nav_jobs;
                    break;
                case NavMenuViewModel.MenuType.Tickets:
                    Drawable = Resource.Drawable.nav_tickets;
                    break;
                case NavMenuViewModel.MenuType.Fanshop:
                    Drawable = Resource.Drawable.nav_fanshop;
                    break;
                case NavMenuViewModel.MenuType.Impressum:
                    Drawable = Resource.Drawable.nav_settings;
                    break;
                // New MenuType members land here and show nothing until a case is added.
                default:
                    Drawable = 0;
					break;
			}

			// The id comes from the generated Resource.Drawable class, so renaming or deleting a
			// drawable file makes its case fail to compile rather than fail at runtime.
			return Drawable;
		}
	}
}
