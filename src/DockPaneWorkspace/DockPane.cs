/*
 * A WPF headered content control that hosts one docked element for a DockPaneLayout, with its own
 * header and splitter built in the constructor. Assigning Content tags the new element with an
 * attached back-reference to this pane and clears it on the old one. On first load it fills in any
 * unset dock width or height for the content, chosen by the content's dock region. Mouse presses
 * and incoming keyboard focus first ask the layout to activate the content and are marked handled
 * when this pane has not become the layout's focused element.
 */
using System;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace
{
    public class DockPane : HeaderedContentControl
    {

        /// <summary>
        /// Attached to each hosted content element so code holding only the element can reach its
        /// pane through GetDockPane.
        /// </summary>
        internal static readonly DependencyProperty DockPaneProperty =
            DependencyProperty.RegisterAttached("DockPane", typeof(DockPane), typeof(DockPane));

        // Dependency Property Definitions
        public static readonly DependencyProperty BorderCornerRadiusProperty =
            DependencyProperty.Register("BorderCornerRadius", typeof(CornerRadius), typeof(DockPane));

        public static readonly DependencyProperty BorderPaddingProperty =
            DependencyProperty.Register("BorderPadding", typeof(Thickness), typeof(DockPane));

        public static readonly DependencyProperty ContentBorderBrushProperty =
            DependencyProperty.Register("ContentBorderBrush", typeof(Brush), typeof(DockPane));

        public static readonly DependencyProperty ContentBorderThicknessProperty =
            DependencyProperty.Register("ContentBorderThickness", typeof(Thickness), typeof(DockPane));

        public static readonly DependencyProperty ContentBorderCornerRadiusProperty =
            DependencyProperty.Register("ContentBorderCornerRadius", typeof(CornerRadius), typeof(DockPane));

        public static readonly DependencyProperty ContentBorderPaddingProperty =
            DependencyProperty.Register("ContentBorderPadding", typeof(Thickness), typeof(DockPane));


        /// <summary>
        /// Header and splitter are created in the parameterless constructor, which every
        /// constructor chains to, so both are set for every instance.
        /// </summary>
        private DockPaneHeader dockPaneHeader;

        private DockPaneSplitter dockPaneSplitter;

        /// <summary>
        /// Set only by the constructors that take a layout; Activate passes it to FocusManager and
        /// calls Contains and InternalActivate on it.
        /// </summary>
        private DockPaneLayout dockPaneLayout;


        /// <summary>
        /// Overriding the default style key makes the control look up a theme style keyed to
        /// DockPane instead of the HeaderedContentControl style.
        /// </summary>
        static DockPane()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DockPane),
            new FrameworkPropertyMetadata(typeof(DockPane)));
        }

        internal DockPane()
        {
            dockPaneHeader = new DockPaneHeader(this);
            dockPaneSplitter = new DockPaneSplitter(this);
            this.Loaded += new RoutedEventHandler(DockPaneLoaded);
        }

        internal DockPane(DockPaneLayout parent)
            : this()
        {
            dockPaneLayout = parent;
        }

        /// <summary>
        /// Assigning Content here runs OnPropertyChanged, which tags the element with this pane.
        /// </summary>
        internal DockPane(DockPaneLayout parent, UIElement content)
            : this(parent)
        {
            this.Content = content;
        }

        /// <summary>
        /// Runs on Loaded, after the splitter and content have been measured, and only replaces
        /// sizes that are still NaN, so a width or height set beforehand is kept.
        /// </summary>
        private void DockPaneLoaded(object sender, RoutedEventArgs e)
        {

            UIElement content = (UIElement)Content;

            if (content != null)
            {
                DockRegion dockRegion = DockPaneLayout.GetDockRegion(content);
                // Example: splitter 5 wide, plus 1, border 1 left and 1 right, margin 2 and 2
                // gives offset 5+1+2+4 = 12, so content desiring 200 gets a dock pane width of
                // 212.
                double offset = dockPaneSplitter.ActualWidth + 1;
                offset += this.BorderThickness.Left + this.BorderThickness.Right;
                offset += this.Margin.Left + this.Margin.Right;

                if (dockRegion == DockRegion.Left)
                {
                    if (Double.IsNaN(DockPaneLayout.GetDockPaneWidth(content)))
                        DockPaneLayout.SetDockPaneWidth(content, content.DesiredSize.Width + offset);
                }
                else if (dockRegion == DockRegion.Right)
                {
                    if (Double.IsNaN(DockPaneLayout.GetDockPaneWidth(content)))
                        DockPaneLayout.SetDockPaneWidth(content, content.DesiredSize.Width + offset);
                }
                else if (dockRegion == DockRegion.Top)
                {
                    // Top and bottom regions take the pane's whole ActualHeight rather than the
                    // content height plus an offset.
                    if (Double.IsNaN(DockPaneLayout.GetDockPaneHeight(content)))
                        DockPaneLayout.SetDockPaneHeight(content, ActualHeight);
                }
                else if (dockRegion == DockRegion.Bottom)
                {
                    if (Double.IsNaN(DockPaneLayout.GetDockPaneHeight(content)))
                        DockPaneLayout.SetDockPaneHeight(content, ActualHeight);
                }

            }
        }

        /// <summary>
        /// Activates the content through the layout only if the layout contains it, then reports
        /// success only when the layout's logical focus has landed on this pane.
        /// </summary>
        internal bool Activate()
        {
            UIElement content = this.Content as UIElement;

            if (content != null && DockPaneLayout.Contains(content))
                DockPaneLayout.InternalActivate(content);

            if (FocusManager.GetFocusedElement(DockPaneLayout) != this) // this pane failed to get focus
                return false;

            return true;
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            // On failure the preview event is marked handled before the base call, so the
            // tunnelling press does not go on to the content and its bubbling counterpart is
            // treated as handled.
            e.Handled = !Activate();
            base.OnPreviewMouseDown(e);
        }

        protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            // Marking PreviewGotKeyboardFocus handled makes WPF cancel the focus change when
            // activation fails.
            e.Handled = !Activate();
            base.OnPreviewGotKeyboardFocus(e);
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Keeps the attached back-reference in step with Content: the new element points at
            // this pane and the old element is reset to null.
            if (e.Property == ContentProperty)
            {
                if (e.NewValue != null)
                    SetDockPane(e.NewValue as UIElement, this);
                if (e.OldValue != null)
                    SetDockPane(e.OldValue as UIElement, null);
            }
        }


        internal static void SetDockPane(UIElement element, DockPane value)
        {
            element.SetValue(DockPaneProperty, value);
        }

        /// <summary>
        /// Returns null for an element never hosted, since the attached property is registered
        /// without a default value.
        /// </summary>
        internal static DockPane GetDockPane(UIElement element)
        {
            return (DockPane)element.GetValue(DockPaneProperty);
        }

        public DockPaneLayout DockPaneLayout
        {
            get { return dockPaneLayout; }
        }

        public DockPaneHeader DockPaneHeader
        {
            get { return dockPaneHeader; }
        }
        public DockPaneSplitter DockPaneSplitter
        {
            get { return dockPaneSplitter; }
        }


        /// <summary>
        /// These wrappers read properties registered without metadata, so until a style or caller
        /// sets them they give zero radius and thickness and a null brush.
        /// </summary>
        public CornerRadius BorderCornerRadius
        {
            get
            {
                return (CornerRadius)GetValue(BorderCornerRadiusProperty);
            }
            set { SetValue(BorderCornerRadiusProperty, value); }
        }

        public Thickness BorderPadding
        {
            get { return (Thickness)GetValue(BorderPaddingProperty); }
            set { SetValue(BorderPaddingProperty, value); }
        }

        public Brush ContentBorderBrush
        {
            get { return (Brush)GetValue(ContentBorderBrushProperty); }
            set { SetValue(ContentBorderBrushProperty, value); }
        }

        public Thickness ContentBorderThickness
        {
            get { return (Thickness)GetValue(ContentBorderThicknessProperty); }
            set { SetValue(ContentBorderThicknessProperty, value); }
        }

        public CornerRadius ContentBorderCornerRadius
        {
            get { return (CornerRadius)GetValue(ContentBorderCornerRadiusProperty); }
            set { SetValue(ContentBorderCornerRadiusProperty, value); }
        }


        public Thickness ContentBorderPadding
        {
            get { return (Thickness)GetValue(ContentBorderPaddingProperty); }
            set { SetValue(ContentBorderPaddingProperty, value); }
        }



    }
}
