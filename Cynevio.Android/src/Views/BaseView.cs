/*
 * Base activity for the app's pages. It binds the action bar title, the refresh indicator and
 * nav-menu closing to the view model, and it owns two sliding menus: a left navigation menu and a
 * right side-info panel. Subclasses call SetContentView and then AddNavigation and AddSideInfo in
 * OnCreate, and the options menu later reads what those calls set up. Opening one menu stops the
 * other from opening by touch; the Opened and Closed handlers that do this are attached in
 * OnResume and detached in OnPause.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Cynevio.Utils;
using Cynevio.ViewModels;
using Cynevio.ViewModels.News;
using Cynevio.ViewModels.External;
using Cynevio.Services;
using Cynevio.Android.Controls;
using Com.Pribevo.Slidingmenu.Lib;

namespace Cynevio.Android.Views
{
    internal abstract class BaseView : MvxActionBarActivity
    {
        /// <summary>
        /// Left navigation menu, null until AddNavigation runs; the menu helpers in this class
        /// check for null before using it.
        /// </summary>
        protected SlidingMenu   m_Nav_Menu;
        private SlidingMenu     m_Side_Info;
        /// <summary>
        /// Set by AddSideInfo. OnCreateOptionsMenu hides the side-info action while this is false,
        /// so AddSideInfo has to run before the options menu is built.
        /// </summary>
        private bool            m_SideInfoActive = false;
        /// <summary>
        /// Null when the refresh button is disabled or before the options menu exists; in both
        /// cases StartRefresh and StopRefresh do nothing.
        /// </summary>
        private IMenuItem       m_RefreshItem    = null;
        private ListView        m_ScrollList     = null;

        /// <summary>
        /// Binding target: true puts the progress layout into the refresh action and false removes
        /// it.
        /// </summary>
        public bool Refresh_InProgress
        {
            get { return false; /*not needed*/ }
            set
            {
                if (value)
                    StartRefresh();
                else
                    StopRefresh();
            }
        }

        /// <summary>
        /// Binding target: only a true value acts, and it closes the nav menu where it is open.
        /// </summary>
        public bool CloseNavMenu
        {
            get { return false; /*not needed*/ }
            set { if (value) Close_Nav_Menu(); }
        }

        /// <summary>
        /// Write-only binding target of the pages that call ScrollListToElement: each set scrolls
        /// their list to that element.
        /// </summary>
        public int ScrollToElement
        {
            get { return 0; /*not needed*/ }
            set { if (m_ScrollList != null) m_ScrollList.SetSelection(value); }
        }

        /// <summary>
        /// True only for NewsDetailView, where Home acts as a back button instead of opening the
        /// nav menu.
        /// </summary>
        private bool UseBackButton
        {
            get { return (this is NewsDetailView); }
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            //Set Title for Ticker in Action Bar / it's used for all BaseViews
            Title = ((BaseViewModel)ViewModel).Title;
            // The title is also assigned directly just before the binding; the binding keeps it in
            // step with later changes.
            this.CreateBinding().For("Title").To<BaseViewModel>(vm => vm.Title).Apply();

            //Set Status Refresh
            Refresh_InProgress = ((BaseViewModel)ViewModel).Refresh_InProgress;
            // While the options menu is not yet built, m_RefreshItem is null and this assignment
            // does nothing; OnCreateOptionsMenu applies the state again once the item exists.
            this.CreateBinding().For("Refresh_InProgress").To<BaseViewModel>(vm => vm.Refresh_InProgress).Apply();

            //Close Menues if you Select a new Navigation Element
            this.CreateBinding().For("CloseNavMenu").To<NavMenuViewModel>(vm => vm.CurrentNavMenuViewModel.CloseNavMenu).Apply();

            //Do first App Start
            if (Cynevio.Utils.Settings.IsFirstAppStart)
                OnFirstAppStart();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case global::Android.Resource.Id.Home: //Back or Menu Button was pressed
                    // On NewsDetailView, a page opened from a push goes back through
                    // NavigateBackCommand and any other page just finishes; both paths then reach
                    // base.OnOptionsItemSelected through the break. The type check is exact, so a
                    // subclass of NewsDetailViewModel takes the Finish path.
                    if (UseBackButton)
                    {
                        //link back to News List Page (coming from a push notification)
                        if ((ViewModel.GetType() == typeof(NewsDetailViewModel))
                        &&  (((NewsDetailViewModel)ViewModel).Called_From_Push))
                            ((NewsDetailViewModel)ViewModel).NavigateBackCommand.Execute(null);
                        else
                            Finish();
                    }
                    else
                    {
                        ToggleNavMenu();
                        return true;
                    }
                    break;

                case Resource.Id.action_refresh:    //Refresh Button was pressed
                    ((BaseViewModel)ViewModel).RefreshCommand.Execute(null);
                    // Both menus are closed so the page being refreshed is visible.
                    CloseMenu();
                    return true;

                // The cast to ExternalViewModel relies on this item being visible only on
                // ExternalView, which OnCreateOptionsMenu ensures.
                case Resource.Id.action_open_in_browser:    //Open in Browser Button was pressed
                    ((ExternalViewModel)ViewModel).OpenInBrowserCommand.Execute(null);
                    return true;

                case Resource.Id.action_sideinfo:   //Open Sideinfo
                    ToggleSecondMenu();
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            //Load Options Menu
            MenuInflater.Inflate(Resource.Menu.options_menu, menu);
            
            // Get Refresh button
            m_RefreshItem = menu.FindItem(Resource.Id.action_refresh);

            // Enable Refresh Button ?
            if (!((BaseViewModel)ViewModel).RefreshButtonEnable) 
            {
                // Hiding the item and dropping the reference makes every later Refresh_InProgress
                // change do nothing.
                m_RefreshItem.SetVisible(false);
                m_RefreshItem = null;
            }
            else
                Refresh_InProgress = ((BaseViewModel)ViewModel).Refresh_InProgress;

            // Disable 'Open in Browser' if we are not on ExternalView
            IMenuItem browserMenuIitem = menu.FindItem(Resource.Id.action_open_in_browser);
            if (!(this is ExternalView))
                browserMenuIitem.SetVisible(false);

            // Disable 'Sideinfo' if we dont' have it
            IMenuItem sideinfoMenuIitem = menu.FindItem(Resource.Id.action_sideinfo);
            if (!m_SideInfoActive)
                sideinfoMenuIitem.SetVisible(false);

            return true;
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // The hardware Menu key toggles the nav menu and is consumed instead of being passed
            // to the base class.
            if (e.KeyCode == Keycode.Menu)
            {
                ToggleNavMenu();
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Both menus are closed so the page shows its content when the user comes back.
            CloseMenu();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // nav menü initialisiseren
            NavMenuViewModel.Instance.UpdateSelectedItem(((BaseViewModel)ViewModel).NavMenuType); 

            //Adjust touch mode of the other menu while a menu is opened
            if (m_Nav_Menu != null)
            {
                // The handlers are added on every resume and removed on every pause, so one set is
                // attached while the activity is resumed.
                m_Nav_Menu.Opened += new EventHandler(m_Nav_Menu_Opened);
                m_Nav_Menu.Closed += new EventHandler(m_Nav_Menu_Closed);
            }

            if (m_Side_Info != null)
            {
                m_Side_Info.Opened += new EventHandler(m_Side_Info_Opened);
                m_Side_Info.Closed += new EventHandler(m_Side_Info_Closed);
            }  
        }

        protected override void OnPause()
        {
            base.OnPause();

            if (m_Nav_Menu != null)
            {
                // Removing a new EventHandler instance works because delegates compare equal by
                // target and method.
                m_Nav_Menu.Opened -= new EventHandler(m_Nav_Menu_Opened);
                m_Nav_Menu.Closed -= new EventHandler(m_Nav_Menu_Closed);
            }

            if (m_Side_Info != null)
            {
                m_Side_Info.Opened -= new EventHandler(m_Side_Info_Opened);
                m_Side_Info.Closed -= new EventHandler(m_Side_Info_Closed);
            }  
        }

        protected virtual void OnFirstAppStart()
        {
        }

        public void AddNavigation()
        {
            //Get ActionBar Toolbar and enable back button in actionbar (the label will also shown on every menu page)
            var toolbar = FindViewById<global::Android.Support.V7.Widget.Toolbar>(Resource.Id.actionbar);
            // SetSupportActionBar needs a Toolbar with id actionbar in the layout, so
            // SetContentView must run before this method.
            SetSupportActionBar(toolbar);

            //Create Menu
            m_Nav_Menu = new SlidingMenu(this);
            m_Nav_Menu.Mode_ExBind = SlidingMenu.Mode_Enum.LEFT;
            m_Nav_Menu.TouchModeAbove_ExBind = SlidingMenu.TouchMode_Enum.MARGIN;
            m_Nav_Menu.SetShadowWidthRes(Resource.Dimension.shadow_width);
            m_Nav_Menu.SetShadowDrawable(Resource.Drawable.shadow);
            m_Nav_Menu.SetFadeDegree(0.5f);
            m_Nav_Menu.AttachToActivity_ExBind(this, SlidingMenu.Sliding_Enum.CONTENT);
            m_Nav_Menu.SetMenu(Resource.Layout.menu_frame);

            // calculate behind Offset
            int logo_width       = (int)Resources.GetDimension(Resource.Dimension.menu_logo_width); 
            int displayWith      = Resources.DisplayMetrics.WidthPixels;
            int meniu_min_behind = displayWith - logo_width;

            // The behind offset is the display width minus the logo width, e.g. 1080 - 200 = 880
            // pixels of content stay visible, which makes the opened menu as wide as the logo.
            m_Nav_Menu.BehindOffset = meniu_min_behind;

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // The back drawable is used where Home goes back, and the arrow where Home toggles the
            // menu.
            if (UseBackButton)
                    SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.action_back);
            else
                    SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.action_arrow);
        }

        public void AddSideInfo()
        {
            //Create Side Info Menu
            m_Side_Info = new SlidingMenu(this);
            m_Side_Info.Mode_ExBind = SlidingMenu.Mode_Enum.RIGHT;
            m_Side_Info.TouchModeAbove_ExBind = SlidingMenu.TouchMode_Enum.MARGIN;
            m_Side_Info.SetShadowWidthRes(Resource.Dimension.shadow_width);
            m_Side_Info.SetShadowDrawable(Resource.Drawable.shadow_right);
            m_Side_Info.SetFadeDegree(0.5f);
            m_Side_Info.AttachToActivity_ExBind(this, SlidingMenu.Sliding_Enum.CONTENT);
            m_Side_Info.SetSecondaryMenu(Resource.Layout.menu_sideinfo);

            DisplayMetrics dm = Resources.DisplayMetrics;
            // A device counts as a tablet when its width in density-independent pixels is at least
            // 600: 1080 px at density 3 is 360 dp (phone), and 1600 px at density 2 is 800 dp
            // (tablet). The current width is used, so the result depends on orientation.
            bool isTablet = (dm.WidthPixels / dm.Density >= 600.0f);

            if (!isTablet) //Phone
            {
                //this is the fixed value for the Phone
                m_Side_Info.SetBehindOffsetRes(Resource.Dimension.menu_sideinfo_min_behind);
            }
            else    //Tablets
            {
                // calculate behind Offset
                int logo_width       = (int)Resources.GetDimension(Resource.Dimension.menu_sideinfo_width); 
                int displayWith      = Resources.DisplayMetrics.WidthPixels;
                int meniu_min_behind = displayWith - logo_width;
                // On tablets the open panel is menu_sideinfo_width wide, computed the same way as
                // in AddNavigation.
                m_Side_Info.BehindOffset = meniu_min_behind;
            }

            m_SideInfoActive = true;
        }

        /// <summary>
        /// Call after SetContentView: the list then follows the view model's ScrollToElementToggle.
        /// </summary>
        protected void ScrollListToElement(int listId)
        {
            // If no view has listId, FindViewById gives null and the ScrollToElement setter
            // ignores every value.
            m_ScrollList = FindViewById<ListView>(listId);
            this.CreateBinding().For("ScrollToElement").To<BaseViewModel>(vm => vm.ScrollToElementToggle).Apply();
        }

        private void ToggleNavMenu()
        {
            if (m_Nav_Menu == null) 
                return;

            // The side info is closed first, so toggling never leaves both menus open.
            Close_Side_Info();
            if (m_Nav_Menu.IsMenuShowing)
                m_Nav_Menu.ShowContent();
            else
                m_Nav_Menu.ShowMenu();
        }

        private void ToggleSecondMenu()
        {
            if (m_Side_Info == null) 
                return;

            // Works like ToggleNavMenu with the roles of the two menus swapped.
            Close_Nav_Menu();
            if (m_Side_Info.IsSecondaryMenuShowing)
                m_Side_Info.ShowContent();
            else
                m_Side_Info.ShowSecondaryMenu();
        }

        /// <summary>
        /// Used on refresh and on stop; each close acts only when its menu exists and is showing.
        /// </summary>
        private void CloseMenu()
        {
            Close_Nav_Menu();
            Close_Side_Info();
        }

        private void Close_Nav_Menu()
        {
            if ((m_Nav_Menu != null) && m_Nav_Menu.IsMenuShowing)
                m_Nav_Menu.ShowContent();
        }

        private void Close_Side_Info()
        {
            if ((m_Side_Info != null) && m_Side_Info.IsSecondaryMenuShowing)
                m_Side_Info.ShowContent();
        }

        /// <summary>
        /// While the nav menu is open, the side info's touch mode is NONE, so a swipe cannot pull
        /// it in. Closing the nav menu restores MARGIN, the mode both menus are created with.
        /// </summary>
        private void m_Nav_Menu_Closed(object sender, EventArgs e)
        {
            if (m_Side_Info != null)
                m_Side_Info.TouchModeAbove_ExBind = SlidingMenu.TouchMode_Enum.MARGIN; 
        }

        private void m_Nav_Menu_Opened(object sender, EventArgs e)
        {
            if (m_Side_Info != null)
                m_Side_Info.TouchModeAbove_ExBind = SlidingMenu.TouchMode_Enum.NONE;
        }

        private void m_Side_Info_Closed(object sender, EventArgs e)
        {
            if (m_Nav_Menu != null)
                m_Nav_Menu.TouchModeAbove_ExBind = SlidingMenu.TouchMode_Enum.MARGIN; 
        }

        /// <summary>
        /// The same rule applies to the nav menu while the side info is open.
        /// </summary>
        private void m_Side_Info_Opened(object sender, EventArgs e)
        {
            if (m_Nav_Menu != null)
                m_Nav_Menu.TouchModeAbove_ExBind = SlidingMenu.TouchMode_Enum.NONE;
        }

        public void StartRefresh()
        {
            // Swaps the refresh action's icon for the action_progress layout; StopRefresh passes
            // null, which shows the icon again.
            if (m_RefreshItem != null)
                m_RefreshItem.SetActionView(Resource.Layout.action_progress);
        }

        public void StopRefresh()
        {
            if (m_RefreshItem != null)
                m_RefreshItem.SetActionView(null);
        }
    }
}
