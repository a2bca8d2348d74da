/*
 * Coordinates the opening and closing of nested menus through one shared timer. Root SubmenuBtns
 * register themselves, and requests to show a menu are queued. Each request starts the timer, so
 * the actual work happens on the next tick, 500 ms later unless the CloseDelay attached property
 * sets another interval. On a tick, the queued menus are shown and then each registered tree is
 * walked: a branch stays open while the pointer is over its menu or over one of its open
 * descendants, and any other branch is hidden. All state is static and shared by every menu in the
 * application.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace WelteRio.Player.Platform.Menu
{
    public static class MenuVisibilityManager
    {
        private static readonly List<Menu> _menusToShow = new List<Menu>();
        private static readonly List<SubmenuBtn> _rootBtns = new List<SubmenuBtn>();
        private static bool _visibilityCheckRequested;
        private static readonly DispatcherTimer _timer = new DispatcherTimer() { Interval = TimeSpan.FromMilliseconds(500) };

        /// <summary>
        /// Setting CloseDelay on any object changes the interval of the single shared timer.
        /// </summary>
        public static readonly DependencyProperty CloseDelayProperty = DependencyProperty.RegisterAttached("CloseDelay", typeof(TimeSpan), typeof(MenuVisibilityManager), new PropertyMetadata(OnDelayChanged));

        private static void OnDelayChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            _timer.Interval = (TimeSpan)e.NewValue;
        }

        public static void SetCloseDelay(DependencyObject d, TimeSpan value)
        {
            d.SetValue(CloseDelayProperty, value);
        }


        static MenuVisibilityManager()
        {
            _timer.Tick += OnTimerTick;
        }

        internal static void Register(SubmenuBtn btn)
        {
            // Registering the same button twice has no effect.
            if (!_rootBtns.Contains(btn))
                _rootBtns.Add(btn);
        }

        internal static void RequestShowMenu(Menu menu)
        {
            if (!_menusToShow.Contains(menu))
                _menusToShow.Add(menu);
            RequestVisibilityCheck();
        }

        internal static void CancelShowMenuRequest(Menu menu)
        {
            // Removing a queued menu before the tick keeps it from being shown.
            _menusToShow.Remove(menu);
        }

        internal static void RequestVisibilityCheck()
        {
            _visibilityCheckRequested = true; 
            _timer.Start();
        }

        internal static void CloseAll()
        {
            // Pending shows are cleared so that a tick which is already scheduled does not open
            // them again.
            _menusToShow.Clear();
            foreach (var registeredBtn in _rootBtns)
                CloseBranch(registeredBtn.Submenu);
        }

        internal static bool ThereIsAnOpenMenu()
        {
            // A menu that is queued but not yet shown counts as open.
            if (_menusToShow.Count > 0)
                return true;
            foreach (var registeredBtn in _rootBtns)
            {
                if (registeredBtn.IsSubmenuVisible)
                    return true;
            }
            return false;
        }

        private static void CheckMenusVisibility()
        {
            foreach (var registeredBtn in _rootBtns)
            {
                // While the pointer is over a root button, its submenu is kept open and only the
                // deeper branches are checked.
                if (registeredBtn.IsMouseOver)
                    CheckChildrensStayingVisible(registeredBtn.Submenu);
                else
                    CheckStayingVisible(registeredBtn.Submenu);
            }
        }

        private static bool CheckStayingVisible(Menu menu)
        {
            // A menu that is already hidden gets its whole branch closed and reports false to its
            // parent.
            if (!menu.IsVisible())
            {
                CloseBranch(menu);
                return false;
            }

            bool staysVisible = false;

            if (menu.IsMouseOver())
                staysVisible = true;

            foreach (object child in menu.Items)
            {
                var childBtn = child as SubmenuBtn;
                if (childBtn != null)
                {
                    // A child button under the pointer keeps its own submenu open; only that
                    // submenu's descendants are checked.
                    if (childBtn.IsMouseOver)
                        CheckChildrensStayingVisible(childBtn.Submenu);
                    else
                        if (CheckStayingVisible(childBtn.Submenu))
                            staysVisible = true;
                }
            }

            // Example: if the pointer has left menu A and none of A's submenus stay open, A is
            // hidden and false goes up to A's parent.
            if (!staysVisible)
                menu.Hide();

            return staysVisible;
        }

        private static void CheckChildrensStayingVisible(Menu menu)
        {
            foreach (object child in menu.Items)
            {
                if (child is SubmenuBtn)
                    CheckStayingVisible((child as SubmenuBtn).Submenu);
            }
        }

        private static void CloseBranch(Menu menu)
        {
            menu.Hide();
            foreach (object child in menu.Items)
            {
                if (child is SubmenuBtn)
                    CloseBranch((child as SubmenuBtn).Submenu);
            }
        }

        private static void OnTimerTick(object sender, EventArgs e)
        {
            // The timer is stopped so that each request leads to a single pass, until another
            // request starts it again.
            _timer.Stop();
            if (_visibilityCheckRequested)
            {
                foreach (var menuToShow in _menusToShow)
                {
                    menuToShow.Show();
                }
                // Queued menus are shown before the visibility pass, so that pass judges them
                // along with the rest of the menus.
                _menusToShow.Clear();
                CheckMenusVisibility();
                _visibilityCheckRequested = false;
            }
        }
    }
}
