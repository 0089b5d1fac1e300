/*
 * Holds fixed colours as hex strings for the navigation bar, side menu and news separators. They
 * are plain public fields rather than properties, so changing one raises no change notification to
 * bound views.
 */
using Cirrious.MvvmCross.ViewModels;

namespace Cynevio.ViewModels
{
    public class ColorViewModel : MvxViewModel
    {
        public string Nav_NavigationBar_Background = "#EE1C25";
        public string Nav_NavigationBar_Title = "#FFFFFF";

        public string Nav_Menu_Bar = "#FFFFFF00";
        public string Nav_Menu_Item_Title = "#FFFFFF";
        public string Nav_Menu_Background = "#383435";
        public string Nav_Menu_Background_Light = "#444041";

        public string Nav_Menu_Separator_Center = "#EE1C25";
        public string Nav_Menu_Separator_Aside = "#383435";

        public string News_Separator_Center = "#EE1C25";
        public string News_Separator_Aside = "#FFFFFF";

    }
}
