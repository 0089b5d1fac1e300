using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;
using Cynevio.ViewModels;

namespace Cynevio.Android.Converter
{
	/// <summary>
	/// Maps each menu type to a fixed integer. Unlisted types get 0, which
	/// MvxImageView_ResIcon.Drawable_Resource treats as clearing the image.
	/// </summary>
	public class NavIconValueConverter : MvxValueConverter<NavMenuViewModel.MenuType, int>
	{
		protected override int Convert(NavMenuViewModel.MenuType value, Type targetType, object parameter, CultureInfo culture)
		{
			int Drawable = 0;

			switch (value)
			{
				case NavMenuViewModel.MenuType.Ticker:
					Drawable = 2130837626;
					break;
				case NavMenuViewModel.MenuType.News:
					Drawable = 2130837621;
					break;
                case NavMenuViewModel.MenuType.Cup:
                    Drawable = 2130837633;
                    break;
                case NavMenuViewModel.MenuType.Radio:
                    // Same value as the streaming service's notification icon.
                    Drawable = 2130837632;
                    break;
                case NavMenuViewModel.MenuType.BetTraining:
                    Drawable = 2130837643;
                    break;
                case NavMenuViewModel.MenuType.FantasyAnswersQuiz:
                    Drawable = 2130837629;
                    break;
                case NavMenuViewModel.MenuType.FantasyRanking:
                    Drawable = 2130837631;
                    break;
                case NavMenuViewModel.MenuType.FantasyImageRating:
                    Drawable = 2130837636;
                    break;
                case NavMenuViewModel.MenuType.FantasyRaetselAbend:
                    Drawable = 2130837624;
                    break;
                case NavMenuViewModel.MenuType.FantasyWissensCup:
                    Drawable = 2130837627;
                    break;
                case NavMenuViewModel.MenuType.FantasyVideoPraediktor:
                    Drawable = 2130837625;
                    break;
                // Settings and Impressum return the same value; change both if either icon should
                // differ.
                case NavMenuViewModel.MenuType.Settings:
                    Drawable = 2130837628;
                    break;
                case NavMenuViewModel.MenuType.FantasyLoten:
                    Drawable = 2130837623;
                    break;
                case NavMenuViewModel.MenuType.Gewinnspiele:
                    Drawable = 2130837630;
                    break;
                case NavMenuViewModel.MenuType.Jobs:
                    Drawable = 2130837645;
                    break;
                case NavMenuViewModel.MenuType.Tickets:
                    Drawable = 2130837642;
                    break;
                case NavMenuViewModel.MenuType.Fanshop:
                    Drawable = 2130837634;
                    break;
                case NavMenuViewModel.MenuType.Impressum:
                    Drawable = 2130837628;
                    break;
                // New MenuType members land here and show nothing until a case is added.
                default:
                    Drawable = 0;
					break;
			}

			return Drawable;
		}
	}
}
