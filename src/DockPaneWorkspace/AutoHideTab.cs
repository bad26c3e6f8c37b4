/*
 * A tab that shows one dock pane from an auto-hide pane. Hovering makes its AutoHidePane the
 * active pane on the dock pane's layout and selects this tab, and clicking activates the dock
 * pane. Once DockPane is set, the pane's content is tagged with this tab and the tab listens
 * weakly for the dock pane losing focus. ReceiveWeakEvent forwards that event to
 * DockPaneLostFocus, which deselects the tab once focus in the layout has left its dock pane.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace;

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace
{
   public class AutoHideTab : ContentControl,IWeakEventListener
    {
       public static readonly DependencyProperty AutoHidePaneProperty;
       public static readonly DependencyProperty DockPaneProperty;
       public static readonly DependencyProperty AutoHideTabProperty;


       static AutoHideTab()
       {
           AutoHideTab.AutoHidePaneProperty = DependencyProperty.Register("AutoHidePane", typeof(AutoHidePane), typeof(AutoHideTab));
           AutoHideTab.DockPaneProperty = DependencyProperty.Register("DockPane", typeof(DockPane), typeof(AutoHideTab));
           // Attached so the dock pane's content element can be mapped back to its tab through
           // GetAutoHideTab.
           AutoHideTab.AutoHideTabProperty = DependencyProperty.RegisterAttached("AutoHideTab", typeof(AutoHideTab), typeof(AutoHideTab));
           FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoHideTab), new FrameworkPropertyMetadata(typeof(AutoHideTab)));
       }


       protected override void OnMouseDown(MouseButtonEventArgs e)
       {
           if (this.DockPane != null)
           {
               this.DockPane.Activate();
           }
           base.OnMouseDown(e);
       }

        protected override void OnMouseEnter(MouseEventArgs e)
       {
           DockPane dockPane = this.DockPane;
           if (this.DockPane != null)
           {
               // Clearing first makes SelectedTab pass through null, so a change is still raised
               // when this tab was already selected; setting the active pane next deselects the
               // tab of any other pane that was active on the layout.
               this.AutoHidePane.SelectedTab = null;

               AutoHidePane.SetActiveAutoHidePane(dockPane.DockPaneLayout, this.AutoHidePane);

               this.AutoHidePane.SelectedTab = this;
           }

           base.OnMouseEnter(e);
       }


        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
       {
           base.OnPropertyChanged(e);
           // Only a non-null DockPane assignment goes on; other properties, and clearing DockPane,
           // stop here.
           if (e.Property != AutoHideTab.DockPaneProperty || e.NewValue == null) return;
           // Content is cast directly, so it must be a UIElement or null; null content skips both
           // the tagging and the focus subscription.
           UIElement content = (UIElement)this.DockPane.Content;
           if (content == null) return;

           AutoHideTab.SetAutoHideTab(content,this);
           // Registers through the weak event manager so the dock pane's event does not keep this
           // tab alive; notifications arrive in ReceiveWeakEvent.
           LostFocusEventManager.AddListener(this.DockPane,this);
       }

        /// <summary>
        /// Deselects only when focus in the layout is no longer on this dock pane and this tab is
        /// still the selected one, so a selection already moved to another tab is left alone.
        /// </summary>
        private void DockPaneLostFocus(object sender, RoutedEventArgs e)
       {
           // if the focus is moved to another dockPane, then clear the selection.  
           if (FocusManager.GetFocusedElement(this.DockPane.DockPaneLayout) != this.DockPane && this.AutoHidePane.SelectedTab == this)
           {
               this.AutoHidePane.SelectedTab = null; 
           }
       }



       public AutoHidePane AutoHidePane
       {
           get
           {
               return (AutoHidePane)this.GetValue(AutoHideTab.AutoHidePaneProperty);
           }
           set
           {
               this.SetValue(AutoHideTab.AutoHidePaneProperty, value);
           }
       }


       public DockPane DockPane
       {
           get
           {
               return (DockPane)this.GetValue(AutoHideTab.DockPaneProperty);
           }
           set
           {
               this.SetValue(AutoHideTab.DockPaneProperty, value);
           }
       }

       public static void SetAutoHideTab(UIElement element,AutoHideTab value)
       {
           element.SetValue(AutoHideTab.AutoHideTabProperty,value);
       }


       public static AutoHideTab GetAutoHideTab(UIElement element)
       {
           return (AutoHideTab)element.GetValue(AutoHideTab.AutoHideTabProperty);
       }

        /// <summary>
        /// Returns true only for LostFocusEventManager events, marking them handled; events from
        /// any other manager are ignored and return false.
        /// </summary>
        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(LostFocusEventManager))
            {
                DockPaneLostFocus(sender, (RoutedEventArgs)e);
                return true;
            }

            return false;
        }
    }
}
