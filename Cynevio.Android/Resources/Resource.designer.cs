// Written by hand in the form that the Android build generates: the ids of the app's resources.
// The drawable ids keep the values that the converters and notifications were first built with.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Cynevio.Android.Resource", IsApplication=true)]

namespace Cynevio.Android
{
	public partial class Resource
	{
		public partial class Dimension
		{
			public const int menu_logo_width = 2131034112;
			public const int menu_sideinfo_min_behind = 2131034113;
			public const int menu_sideinfo_width = 2131034114;
			public const int shadow_width = 2131034115;
		}
		public partial class Drawable
		{
			public const int action_arrow = 2130837504;
			public const int action_back = 2130837505;
			public const int shadow = 2130837506;
			public const int shadow_right = 2130837507;
			public const int logo = 2130837508;
			public const int nav_news = 2130837621;
			public const int nav_fantasy_loten = 2130837623;
			public const int nav_fantasy_raetselabend = 2130837624;
			public const int nav_fantasy_videopraediktor = 2130837625;
			public const int nav_ticker = 2130837626;
			public const int nav_fantasy_wissenscup = 2130837627;
			public const int nav_settings = 2130837628;
			public const int nav_fantasy_answersquiz = 2130837629;
			public const int nav_gewinnspiele = 2130837630;
			public const int nav_fantasy_ranking = 2130837631;
			public const int nav_radio = 2130837632;
			public const int nav_cup = 2130837633;
			public const int nav_fanshop = 2130837634;
			public const int nav_fantasy_imagerating = 2130837636;
			public const int ticker_substitution = 2130837637;
			public const int ticker_yellow_card = 2130837638;
			public const int ticker_goal = 2130837639;
			public const int ticker_red_card = 2130837640;
			public const int ticker_yellow_red_card = 2130837641;
			public const int nav_tickets = 2130837642;
			public const int nav_bettraining = 2130837643;
			public const int nav_jobs = 2130837645;
			public const int notification_icon = 2130837650;
		}
		public partial class Id
		{
			public const int action_open_in_browser = 2131099648;
			public const int action_refresh = 2131099649;
			public const int action_sideinfo = 2131099650;
			public const int actionbar = 2131099651;
			public const int event_list = 2131099652;
			public const int imprint_developer = 2131099653;
			public const int nav_menu_list = 2131099654;
			public const int news_links = 2131099655;
			public const int news_list_view = 2131099656;
			public const int radio_banner = 2131099657;
			public const int radio_events = 2131099658;
			public const int radio_play = 2131099659;
			public const int radio_progress = 2131099660;
			public const int radio_stop = 2131099661;
			public const int setting_push_goal = 2131099662;
			public const int setting_push_news = 2131099663;
			public const int setting_reports = 2131099664;
			public const int setting_video = 2131099665;
			public const int sideinfo_radio = 2131099666;
			public const int sideinfo_report = 2131099667;
			public const int sideinfo_table = 2131099668;
			public const int sideinfo_ticker = 2131099669;
			public const int splash_video = 2131099670;
			public const int table_list = 2131099671;
			public const int team_list = 2131099672;
			public const int ticker_list_view = 2131099673;
			public const int ticker_radio = 2131099674;
			public const int ticker_report = 2131099675;
			public const int txt_error_text = 2131099676;
			public const int viewmanagers_logo = 2131099677;
		}
		public partial class Layout
		{
			public const int SplashScreen = 2130903040;
			public const int action_progress = 2130903041;
			public const int error_toast = 2130903042;
			public const int header_news = 2130903043;
			public const int item_event = 2130903044;
			public const int item_feed = 2130903045;
			public const int item_navmenu = 2130903046;
			public const int item_news = 2130903047;
			public const int item_newslink = 2130903048;
			public const int item_table = 2130903049;
			public const int item_team = 2130903050;
			public const int menu_frame = 2130903051;
			public const int menu_sideinfo = 2130903052;
			public const int view_event = 2130903053;
			public const int view_external = 2130903054;
			public const int view_handicap = 2130903055;
			public const int view_imprint = 2130903056;
			public const int view_newsdetail = 2130903057;
			public const int view_newslist = 2130903058;
			public const int view_radio = 2130903059;
			public const int view_settings = 2130903060;
			public const int view_splash = 2130903061;
			public const int view_table = 2130903062;
			public const int view_team = 2130903063;
			public const int view_ticker = 2130903064;
		}
		public partial class Menu
		{
			public const int options_menu = 2131165184;
		}
		public partial class Raw
		{
			public const int chemie = 2130968576;
			public const int splash = 2130968577;
		}
	}
}
