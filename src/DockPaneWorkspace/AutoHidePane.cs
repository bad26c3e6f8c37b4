/*
 * Holds a set of auto-hide tabs and tracks which one is currently shown through SelectedTab. An
 * attached ActiveAutoHidePane property, set on a layout element, records which pane is active
 * there; when it moves to another pane, the previous pane's SelectedTab is cleared, so only one
 * pane per element keeps a tab shown. Moving the mouse off the pane also clears the selection
 * unless focus in the layout's focus scope sits on the selected tab's dock pane.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace;
using System.Windows.Input;
using System.Collections;

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace
{
    public class AutoHidePane : HeaderedContentControl
    {
        public static readonly DependencyProperty ItemsSourceProperty;
        public static readonly DependencyProperty SelectedTabProperty;
        public static readonly DependencyProperty ActiveAutoHidePaneProperty;

        static AutoHidePane()
        {
            // ItemsSource and ActiveAutoHidePane share one change callback, and that callback
            // reacts only to ActiveAutoHidePane changes.
            AutoHidePane.ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(AutoHidePane), new PropertyMetadata(new PropertyChangedCallback(PropertyChangedCallback)));
           
            AutoHidePane.SelectedTabProperty = DependencyProperty.Register("SelectedTab", typeof(AutoHideTab), typeof(AutoHidePane));
            AutoHidePane.ActiveAutoHidePaneProperty = DependencyProperty.RegisterAttached("ActiveAutoHidePane", typeof(AutoHidePane), typeof(AutoHidePane), new PropertyMetadata(new PropertyChangedCallback(AutoHidePane.PropertyChangedCallback)));
            // Points the default style key at this type so the theme's AutoHidePane style and
            // template are applied.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoHidePane), new FrameworkPropertyMetadata(typeof(AutoHidePane)));
        }

        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.Property == AutoHidePane.ActiveAutoHidePaneProperty)
            {
                // OldValue is the pane that was active on the element before the change; it is
                // null on the first assignment, in which case nothing is cleared.
                AutoHidePane oldValue = (AutoHidePane)e.OldValue;
                if (oldValue != null)
                {
                    oldValue.SelectedTab = null;
                }
            }
        }

        public IEnumerable ItemsSource
        {
            get
            {
                return (IEnumerable)GetValue(AutoHidePane.ItemsSourceProperty);
            }
            set
            {
                SetValue(AutoHidePane.ItemsSourceProperty, value);
            }
        }

        public AutoHideTab SelectedTab
        {
            get
            {
                return (AutoHideTab)GetValue(AutoHidePane.SelectedTabProperty);
            }
            set
            {
                SetValue(AutoHidePane.SelectedTabProperty, value);
            }
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            // Runs before base handling, so the selection may already be cleared when MouseLeave
            // handlers further along see the event.
            ClearIfNotActive();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Clears only when a tab is selected, that tab has a dock pane, and the focused element in
        /// the dock pane's layout is something other than that dock pane; if SelectedTab or its
        /// DockPane is null, the selection is left as is.
        /// </summary>
        private void ClearIfNotActive()
        {
            // if focus belongs to the selected tab, do not clear.  let the focus lost event handle it.
            if (SelectedTab != null &&
                SelectedTab.DockPane != null &&
                FocusManager.GetFocusedElement(SelectedTab.DockPane.DockPaneLayout) != SelectedTab.DockPane)
            {
                SelectedTab = null;
            }
        }

        /// <summary>
        /// Assigning a different pane raises the change callback, which deselects the tab of the
        /// pane that was active before.
        /// </summary>
        public static void SetActiveAutoHidePane(UIElement element, AutoHidePane value)
        {
            element.SetValue(AutoHidePane.ActiveAutoHidePaneProperty, value);
        }

        public static AutoHidePane GetActiveAutoHidePane(UIElement element)
        {
            return (AutoHidePane)element.GetValue(AutoHidePane.ActiveAutoHidePaneProperty);
        }

    }
}
