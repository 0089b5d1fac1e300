using Cirrious.MvvmCross.ViewModels;
using System;
using System.Linq.Expressions;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Exceptions;

namespace Cynevio.ViewModels
{
    /// <summary>
    /// Basisklasse für alle ViewModels
    /// Enthält alle allgemeinen Eigenschaften
    /// </summary>
    public abstract class BaseViewModel : MvxViewModel
    {
        /// <summary>
        /// Internal property implementation of Color.
        /// Use the property Color instead.
        /// </summary>
        private ColorViewModel m_ColorViewModel;
        /// <summary>
        /// Farbeigenschaften (Titelfarbe,Hintergrundfarbe, usw.) 
        /// </summary>
        public ColorViewModel Color
        {
            get { return m_ColorViewModel; }
            set
            {
                m_ColorViewModel = value;
                RaisePropertyChanged(() => Color);
            }
        }
        /// <summary>
        /// Zugriff auf das Navigationsmenü
        /// </summary>
        public NavMenuViewModel CurrentNavMenuViewModel
        {
            // Every view model returns the same shared NavMenuViewModel instance rather than
            // keeping a menu of its own.
            get { return NavMenuViewModel.Instance; }
        }
        /// <summary>
        /// Zugriff auf die Seiteninfo (Tabelle, Spiele)
        /// </summary>
        public SideInfoViewModel CurrentSideInfoViewModel
        {
            get { return SideInfoViewModel.Instance; }
        }
        /// <summary>
        /// Navigationsmenütype (Home,Games,Press,...)
        /// </summary>
        public NavMenuViewModel.MenuType NavMenuType { get; set; }
        /// <summary>
        /// Wenn das Refresh läuft
        /// </summary>
        public bool Refresh_InProgress
        {
            get { return m_Refresh_InProgress; }
            set
            {
                m_Refresh_InProgress = value;
                RaisePropertyChanged(()=> Refresh_InProgress);
            }
        }

        private bool m_Refresh_InProgress;
        private DateTime m_Last_Refresh;

        /// <summary>
        /// Interner Zugriff auf das Refresh_InProgress.
        /// Wird für die Sperre benötigt, ob bereits ein paralleles Refresh in Arbeit ist.
        /// Zusätzlich wird bei restart auch eine Zeit von m_Refresh_Wait_Time_In_Ms Millisekunden gewartet.
        /// Der einfachere Weg ist die gezielte "Refresh_InProgress"-Einstellung,
        /// wenn kein m_Refresh_Wait_Time_In_Ms abgewartet werden soll.
        /// </summary>
        private bool Refresh_InProgress_Internal
        {
            get { return m_Refresh_InProgress_Internal; }
            set
            {
                // The internal flag changes at once, so the lock is released even while the
                // visible flag is still held back by the delay below.
                m_Refresh_InProgress_Internal = value;
                if (value)
                {
                    // Start time and visible flag are set under the same lock that the unlock path
                    // and Timer_Tick use, so the elapsed time is never measured against a
                    // half-updated start.
                    lock (m_Last_Refresh_Lock)
                    {
                        m_Last_Refresh = DateTime.Now;
                        Refresh_InProgress = true;
                    }
                }
                else
                {
                    lock (m_Last_Refresh_Lock)
                    {
                        // Elapsed time since the refresh started; a clock set back makes it zero
                        // or negative, and the busy flag is then cleared at once instead of being
                        // held.
                        TimeSpan ts = (DateTime.Now - m_Last_Refresh);
                        // Keeps the busy indicator visible for at least m_Refresh_Wait_Time_In_Ms:
                        // a refresh that ends after 500 ms schedules the reset 1500 ms later,
                        // while one that takes 2000 ms or more clears the flag right away.
                        if (ts.TotalMilliseconds > 0 && ts.TotalMilliseconds < m_Refresh_Wait_Time_In_Ms)
                        {
                            // Remaining hold time in whole milliseconds; the cast truncates, so
                            // 499.7 ms elapsed gives 2000 - 499 = 1501 ms.
                            int ms = m_Refresh_Wait_Time_In_Ms - (int)ts.TotalMilliseconds;
                            new Utils.Simple_Timer().ExecuteDelayed(Timer_Tick, ms);
                            // Returns before Refresh_InProgress is cleared; Timer_Tick clears it
                            // later. The internal flag is already false here, so a new
                            // Lock_Refresh can start while the indicator is still shown.
                            return;
                        }
                        Refresh_InProgress = false;
                    }
                }
            }
        }
        private readonly object m_Last_Refresh_Lock = new object();
        private bool m_Refresh_InProgress_Internal;
        private void Timer_Tick()
        {
            // Runs on the delayed timer callback and takes the same lock as the setter, so
            // clearing the flag cannot interleave with a new refresh recording its start time; a
            // refresh started meanwhile keeps the flag.
            lock (m_Last_Refresh_Lock)
                if (!m_Refresh_InProgress_Internal)
                    Refresh_InProgress = false;
        }

        /// <summary>
        /// TScrollviewer zun gewünschten Element.
        /// Durch umschalten des Toggels (int ist dabei egal)
        /// wird ein ScrollTo vom Align()-Element ausgelöst
        /// </summary>
        public int ScrollToElementToggle
        {
            get { return m_ScrollToElementToggle; }
            set
            {
                m_ScrollToElementToggle = value;
                RaisePropertyChanged(()=> ScrollToElementToggle);
            }
        }

        private int m_ScrollToElementToggle;


        /// <summary>
        /// Der Titel der Seite, kann auch Berichttitel sein
        /// </summary>
        public String Title
        {
            // Never returns null; an unset or null title is read as an empty string.
            get { return m_Title ?? string.Empty; }
            set
            {
                m_Title = value;
                RaisePropertyChanged(()=> Title);
            }
        }
        private string m_Title;

        /// <summary>
        /// RefreshButton sichtbar oder nciht
        /// </summary>
        public virtual Boolean RefreshButtonEnable
        {
            get
            {
                return m_RefreshButtonEnable;
            }
            set
            {
                m_RefreshButtonEnable = value;
                RaisePropertyChanged(()=> RefreshButtonEnable);
            }
        }
        /// <summary>
        /// The refresh button is enabled by default; pages without refreshable data switch it off
        /// in their constructor.
        /// </summary>
        private bool m_RefreshButtonEnable = true;

        /// <summary>
        /// Zugriff auf den Refresh-Befehl
        /// </summary>
        public ICommand RefreshCommand
        {
            get
            {
                // The command is created on first access and reused after that, so every binding
                // gets the same instance. It calls the virtual RefreshData, which does nothing
                // unless a subclass overrides it.
                return m_RefreshCommand = m_RefreshCommand ?? new MvxCommand(RefreshData);
            }
        }
        private ICommand m_RefreshCommand;

        /// <summary>
        /// Grundparameter für die Initialisierung
        ///  Für Spezialisierungen zwingend Base-Klasse als erstes Argument aufrufen.
        /// </summary>
        public class VMParameters_Base
        {
            public NavMenuViewModel.MenuType Nav_Menu_Type { get; set; }
        }

        /// <summary>
        /// Initialisiert die Basisklasse.
        /// </summary>
        /// <param name="parameters"></param>
        public void Init(VMParameters_Base parameters)
        {
            // MenuType.None leaves the current NavMenuType unchanged, so a menu type set by a
            // derived constructor is kept when no type is passed in.
            if (parameters.Nav_Menu_Type != NavMenuViewModel.MenuType.None)
                NavMenuType = parameters.Nav_Menu_Type;
        }

        /// <summary>
        /// Sperrt ein laufendes Refresh, die Weitere Ausführung
        /// des aktuellen Codes sollte danach abgebrochen werden
        /// </summary>
        /// <returns>
        /// True: Refresh-Operation ist noch in Arbeit, aktuelle Operation sollte beendet werden
        /// False: Operation wird gestartet. Unlock() sollte bei der Beendigung aufgerufen werden
        /// </returns>
        protected bool Lock_Refresh()
        {
            // Check and set happen under one lock, so of two concurrent callers only one gets
            // false and runs the refresh.
            lock (m_Refresh_Operation_InProgress_Lock)
            {
                // A refresh is already running; the caller must stop without calling
                // Unlock_Refresh.
                if (Refresh_InProgress_Internal)
                    return true;
                Refresh_InProgress_Internal = true;
            }
            return false;
        }
        /// <summary>
        /// Entsperrt ein laufendes Refresh, wurde Lock() bisher nicht aufgerufen ist kein
        /// Verhalten definiert
        /// </summary>
        protected void Unlock_Refresh()
        {
            lock (m_Refresh_Operation_InProgress_Lock)
            {
                // Sets the internal flag back to false; whether the visible busy flag clears now
                // or after the minimum display time is decided in the Refresh_InProgress_Internal
                // setter.
                Refresh_InProgress_Internal = false;
            }
        }
        /// <summary>
        /// Platzhalter für eigene Spezialisierung.
        /// </summary>
        public virtual void RefreshData()
        {

        }

        private readonly object m_Refresh_Operation_InProgress_Lock = new object();
        /// <summary>
        /// Minimum time in milliseconds that the busy indicator stays visible once a refresh has
        /// started.
        /// </summary>
        private const int m_Refresh_Wait_Time_In_Ms = 2000;


        /// <summary>
        /// ErrorHandling
        /// </summary>

        protected virtual void OnError(Exception exception)
        {
            string message;
            // Only an exact WebException with a connect failure gets the short offline message;
            // subclasses and every other status get the full exception text.
            if (exception.GetType() == typeof(WebException) && ((WebException)exception).Status == WebExceptionStatus.ConnectFailure)
            {
                message = "Verbindungsfehler - Internet nicht verfügbar!";
            }

            else
            {
                message = exception.ToLongString();
            }

            // Both the readable message and the exception itself go to the reporter; Mvx.Resolve
            // requires an IErrorReporter to be registered, otherwise this call throws.
            Mvx.Resolve<IErrorReporter>().ReportError(message);
            Mvx.Resolve<IErrorReporter>().ReportException(exception);

            // Releases the refresh lock so a failed refresh does not block later ones. This is
            // called even when no lock is held, which just sets the flag to false again.
            Unlock_Refresh();
        }
    }
}
