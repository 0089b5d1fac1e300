/*
 * Binds four on/off switches to values stored in Settings. Each getter reads the stored value
 * again, so the backing field only mirrors Settings and a change made elsewhere shows up on the
 * next read. Each setter writes through to Settings before raising the change notification.
 */
using Cynevio.Utils;

namespace Cynevio.ViewModels
{
    public class SettingsViewModel : BaseViewModel
    {
        private bool m_PushNews;
        public bool PushNews
        {
            get
            {
                // Because the getter reads Settings instead of returning m_PushNews, the field's
                // earlier value is never used.
                m_PushNews = Settings.PushNewsEnable;
                return m_PushNews;
            }
            set
            {
                m_PushNews = value;
                Settings.PushNewsEnable = m_PushNews;
                RaisePropertyChanged(() => PushNews);
            }
        }

        private bool m_PushGoal;
        public bool PushGoal
        {
            get
            {
                m_PushGoal = Settings.PushGoalEnable;
                return m_PushGoal;
            }
            set
            {
                m_PushGoal = value;
                Settings.PushGoalEnable = m_PushGoal;
                RaisePropertyChanged(() => PushGoal);
            }
        }


        private bool m_ShowVideo;
        public bool ShowVideo
        {
            get
            {
                m_ShowVideo = Settings.ShowVideoEnable;
                return m_ShowVideo;
            }
            set
            {
                m_ShowVideo = value;
                Settings.ShowVideoEnable = m_ShowVideo;
                // Switching video on or off also clears the recorded video failure flag, so the
                // new choice starts with that flag reset.
                Settings.ShowVideoFailed = false;
                RaisePropertyChanged(() => ShowVideo);
            }
        }
        

        private bool m_SendReports;
        public bool SendReports
        {
            get
            {
                m_SendReports = Settings.SendReportsEnable;
                return m_SendReports;
            }
            set
            {
                m_SendReports = value;
                Settings.SendReportsEnable = m_SendReports;
                RaisePropertyChanged(() => SendReports);
            }
        }

        public SettingsViewModel() : base()
        {
            // The settings screen has nothing to reload, so the refresh button is switched off.
            RefreshButtonEnable = false;
            Title = "EINSTELLUNGEN";
            NavMenuType = NavMenuViewModel.MenuType.Settings;
        }


    }
}
