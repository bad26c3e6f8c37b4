/*
 * A Thumb that resizes a docked pane in two phases instead of live: an adorner previews the
 * dragged offset, and the size is written only when the preview ends. Setting IsAdornerOn to true
 * resets the offsets, computes limits from the pane's dock side and display mode, and adds the
 * adorner to the layout's adorner layer. Each DragDelta clamps the drag into those limits and
 * redraws the adorner. Setting IsAdornerOn to false removes the adorner and stores the new width
 * or height on the content through DockPaneLayout attached properties. The four limit fields are
 * written at turn-on and read during the drag, so they reflect the sizes at the start of the drag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace
{
    /// <summary>
    /// Split bars defined between the DockPanes.
    /// </summary>
    public class DockPaneSplitter : Thumb
    {
        /// <summary>
        /// Holds the preview adorner that the constructor creates. TurnOnAdorner and TurnOffAdorner
        /// add and remove this same instance, and drag updates call InvalidateVisual on it.
        /// </summary>
        public static readonly DependencyProperty DockPaneSplitterAdornerProperty =
            DependencyProperty.Register(
                "DockPaneSplitterAdorner",
                typeof(DockPaneSplitterAdorner),
                typeof(DockPaneSplitter));

        /// <summary>
        /// The two offsets are kept as dependency properties so that other elements can read or
        /// bind to them while a drag runs. TurnOnAdorner sets both to zero, DragDelta replaces one
        /// of them with a clamped value, and the Apply methods read them once at turn-off.
        /// </summary>
        public static readonly DependencyProperty HorizontalChangeProperty =
            DependencyProperty.Register(
                "HorizontalChange",
                typeof(double),
                typeof(DockPaneSplitter));

        public static readonly DependencyProperty VerticalChangeProperty =
            DependencyProperty.Register(
                "VerticalChange",
                typeof(double),
                typeof(DockPaneSplitter));

        /// <summary>
        /// Routes changes of this flag to TurnOnAdorner or TurnOffAdorner. WPF raises the callback
        /// only when the value actually changes, so setting true twice does not add the adorner
        /// twice.
        /// </summary>
        public static readonly DependencyProperty IsAdornerOnProperty =
            DependencyProperty.Register(
                "IsAdornerOn",
                typeof(bool),
                typeof(DockPaneSplitter),
                new PropertyMetadata(PropertyChangedCallback));

        public static readonly DependencyProperty SplitterSizeProperty =
            DependencyProperty.Register(
                "SplitterSize",
                typeof(double),
                typeof(DockPaneSplitter));

        /// <summary>
        /// Defaults to a brush from DockPaneWorkspaceConstants, so a splitter shows a preview
        /// colour even when no style sets one.
        /// </summary>
        public static readonly DependencyProperty PreviewBackgroundBrushProperty =
            DependencyProperty.Register(
                "PreviewBackgroundBrush",
                typeof(Brush),
                typeof(DockPaneSplitter),
                new PropertyMetadata(DockPaneWorkspaceConstants.DockPaneSplitterAdornerBrush));

        /// <summary>
        /// Set only by the parent overload. The parameterless constructor leaves it null, and
        /// turning the adorner on or off, or dragging, would then dereference null.
        /// </summary>
        private DockPane dockPane;
        /// <summary>
        /// Drag limits in pixels, relative to the position where the drag began. A maximum is the
        /// furthest right or down move allowed, and a minimum is the furthest left or up move,
        /// usually a negative number. DragDelta clamps against them.
        /// </summary>
        private double maxHorizontalChange;
        private double minHorizontalChange;
        private double maxVerticalChange;
        private double minVerticalChange;

        public double SplitterSize
        {
            get
            {
                return (double)GetValue(SplitterSizeProperty);
            }
            set
            {
                SetValue(SplitterSizeProperty, value);
            }
        }

        public Brush PreviewBackgroundBrush
        {
            get
            {
                return (Brush)GetValue(PreviewBackgroundBrushProperty);
            }
            set
            {
                SetValue(PreviewBackgroundBrushProperty, value);
            }
        }

        /// <summary>
        /// Points the default style key at this type, so WPF picks up a theme style for
        /// DockPaneSplitter instead of the plain Thumb style.
        /// </summary>
        static DockPaneSplitter()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(DockPaneSplitter),
                new FrameworkPropertyMetadata(typeof(DockPaneSplitter)));
        }

        /// <summary>
        /// Creates the adorner before any drag can start, so DragDelta always has an adorner to
        /// invalidate.
        /// </summary>
        internal DockPaneSplitter()
        {
            DockPaneSplitterAdorner = new DockPaneSplitterAdorner(this);
            DragDelta += new DragDeltaEventHandler(PaneSplitterDragDelta);
        }

        internal DockPaneSplitter(DockPane parent)
            : this()
        {
            this.dockPane = parent;
        }

        /// <summary>
        /// The callback is registered only for IsAdornerOnProperty, and it still checks the
        /// property and the sender type before casting the new value to bool.
        /// </summary>
        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DockPaneSplitter source = d as DockPaneSplitter;
            if (source != null)
            {
                if (e.Property == IsAdornerOnProperty)
                {
                    if ((bool)e.NewValue)
                    {
                        source.TurnOnAdorner();
                    }
                    else
                    {
                        source.TurnOffAdorner();
                    }
                }
            }
        }

        /// <summary>
        /// The offsets are cleared first, so that a change left over from the previous drag is not
        /// committed if this one never moves. The limits are taken from the current ActualWidth and
        /// ActualHeight before any resize happens. If the display mode is neither Normal nor
        /// AutoHide, no limits are recomputed and the previous values stay in the fields.
        /// </summary>
        private void TurnOnAdorner()
        {
            VerticalChange = 0.0;
            HorizontalChange = 0.0;
            if ((DockPaneLayout.GetDisplayMode((UIElement)DockPane.Content) == DisplayMode.Normal))
            {
                GetMaxHorizontalChange();
                GetMinHorizontalChange();
                GetMaxVerticalChange();
                GetMinVerticalChange();
            }
            else if ((DockPaneLayout.GetDisplayMode((UIElement)DockPane.Content) == DisplayMode.AutoHide))
            {
                GetMaxAutoHideHorizontalChange();
                GetMinAutoHideHorizontalChange();
                GetMaxAutoHideVerticalChange();
                GetMinAutoHideVerticalChange();
            }
            AdornerLayer.GetAdornerLayer(dockPane.DockPaneLayout).Add(DockPaneSplitterAdorner);
        }

        /// <summary>
        /// The adorner is removed before the size is applied. A new size is written only for the
        /// Normal and AutoHide modes, so any other mode just ends the preview.
        /// </summary>
        private void TurnOffAdorner()
        {
            AdornerLayer.GetAdornerLayer(dockPane.DockPaneLayout).Remove(DockPaneSplitterAdorner);
            if ((DockPaneLayout.GetDisplayMode((UIElement)DockPane.Content) == DisplayMode.Normal))
            {
                ApplySizeChanges();
            }
            else if ((DockPaneLayout.GetDisplayMode((UIElement)DockPane.Content) == DisplayMode.AutoHide))
            {
                ApplyAutoHideSizeChanges();
            }
        }

        /// <summary>
        /// The sign depends on the side the pane is docked to, because dragging toward the centre
        /// enlarges a Left or Top pane but shrinks a Right or Bottom pane. For example, a Left pane
        /// 200 wide dragged 50 to the right gets width 250, while a Right pane 200 wide given the
        /// same drag gets 150. Math.Max keeps the result at or above MinWidth or MinHeight.
        /// </summary>
        private void ApplySizeChanges()
        {
            Dock dock = DockPanel.GetDock(dockPane);
            if ((dock == Dock.Top))
            {
                DockPaneLayout.SetDockPaneHeight(
                    (UIElement)dockPane.Content,
                    Math.Max(dockPane.ActualHeight + VerticalChange, dockPane.MinHeight));
            }
            else if ((dock == Dock.Bottom))
            {
                DockPaneLayout.SetDockPaneHeight(
                    (UIElement)dockPane.Content,
                    Math.Max(dockPane.ActualHeight - VerticalChange, dockPane.MinHeight));
            }
            else if ((dock == Dock.Left))
            {
                DockPaneLayout.SetDockPaneWidth(
                    (UIElement)dockPane.Content,
                    Math.Max(dockPane.ActualWidth + HorizontalChange, dockPane.MinWidth));
            }
            else if ((dock == Dock.Right))
            {
                DockPaneLayout.SetDockPaneWidth(
                    (UIElement)dockPane.Content,
                    Math.Max(dockPane.ActualWidth - HorizontalChange, dockPane.MinWidth));
            }
        }

        /// <summary>
        /// For a Left pane, the maximum is the layout's width minus the pane's own width and both
        /// side auto-hide strips. From that it also subtracts each other pane, Left- or
        /// Right-docked and in Normal mode, that is not last in DockPanes. For the last pane it
        /// instead subtracts DockPaneMinSize, whatever that pane's side or mode. The pane being
        /// resized is skipped before the last-index test, so it is never counted. For example, a
        /// layout of 1000, a pane of 200, strips of 20 and 20, and one other Left pane of 150 give
        /// a maximum of 590 minus DockPaneMinSize. A Right pane can move right only until its width
        /// reaches MinWidth, and Top and Bottom panes get 0.
        /// </summary>
        private void GetMaxHorizontalChange()
        {
            Dock dock = DockPanel.GetDock(dockPane);
            if ((dock == Dock.Top))
            {
                maxHorizontalChange = 0.0;
            }
            else if ((dock == Dock.Bottom))
            {
                maxHorizontalChange = 0.0;
            }
            else if ((dock == Dock.Left))
            {
                maxHorizontalChange =
                    dockPane.DockPaneLayout.ActualWidth
                    - dockPane.ActualWidth
                    - dockPane.DockPaneLayout.LeftAutoHidePane.ActualWidth
                    - dockPane.DockPaneLayout.RightAutoHidePane.ActualWidth;
                foreach (DockPane i in dockPane.DockPaneLayout.DockPanes)
                {
                    if ((i != dockPane))
                    {
                        if ((dockPane.DockPaneLayout.DockPanes.IndexOf(i) != (dockPane.DockPaneLayout.DockPanes.Count - 1)))
                        {
                            if ((((DockPanel.GetDock(i) == Dock.Left)
                                        || (DockPanel.GetDock(i) == Dock.Right))
                                        && (DockPaneLayout.GetDisplayMode((UIElement)i.Content) == DisplayMode.Normal)))
                            {
                                maxHorizontalChange -= i.ActualWidth;
                            }
                        }
                        else
                        {
                            maxHorizontalChange -= DockPaneWorkspaceConstants.DockPaneMinSize;
                        }
                    }
                }
            }
            else if ((dock == Dock.Right))
            {
                maxHorizontalChange = (dockPane.ActualWidth - dockPane.MinWidth);
            }
        }

        /// <summary>
        /// Mirrors GetMaxHorizontalChange with the signs turned around. A Left pane may move left
        /// only until it reaches MinWidth, so with a width of 200 and a MinWidth of 50 the minimum
        /// is -150. For a Right pane the minimum is minus the free width, found with the same loop
        /// over the other panes.
        /// </summary>
        private void GetMinHorizontalChange()
        {
            Dock dock = DockPanel.GetDock(dockPane);
            if ((dock == Dock.Top))
            {
                minHorizontalChange = 0.0;
            }
            else if ((dock == Dock.Bottom))
            {
                minHorizontalChange = 0.0;
            }
            else if ((dock == Dock.Left))
            {
                minHorizontalChange = (dockPane.MinWidth - dockPane.ActualWidth);
            }
            else if ((dock == Dock.Right))
            {
                minHorizontalChange =
                    dockPane.ActualWidth
                    - dockPane.DockPaneLayout.ActualWidth
                    + dockPane.DockPaneLayout.LeftAutoHidePane.ActualWidth
                    + dockPane.DockPaneLayout.RightAutoHidePane.ActualWidth;

                foreach (DockPane i in dockPane.DockPaneLayout.DockPanes)
                {
                    if ((i != dockPane))
                    {
                        if ((dockPane.DockPaneLayout.DockPanes.IndexOf(i) != (dockPane.DockPaneLayout.DockPanes.Count - 1)))
                        {
                            if ((((DockPanel.GetDock(i) == Dock.Left)
                                        || (DockPanel.GetDock(i) == Dock.Right))
                                        && (DockPaneLayout.GetDisplayMode((UIElement)i.Content) == DisplayMode.Normal)))
                            {
                                minHorizontalChange += i.ActualWidth;
                            }
                        }
                        else
                        {
                            minHorizontalChange += DockPaneWorkspaceConstants.DockPaneMinSize;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The vertical counterpart of GetMaxHorizontalChange. A Top pane may grow down into the
        /// layout's height, less both top and bottom auto-hide strips, the other Normal Top or
        /// Bottom panes, and DockPaneMinSize for the last pane. A Bottom pane may move down only
        /// until it reaches MinHeight.
        /// </summary>
        private void GetMaxVerticalChange()
        {
            Dock dock = DockPanel.GetDock(dockPane);
            if ((dock == Dock.Top))
            {
                maxVerticalChange =
                    dockPane.DockPaneLayout.ActualHeight
                    - dockPane.ActualHeight
                    - dockPane.DockPaneLayout.TopAutoHidePane.ActualHeight
                    - dockPane.DockPaneLayout.BottomAutoHidePane.ActualHeight;

                foreach (DockPane i in dockPane.DockPaneLayout.DockPanes)
                {
                    if ((i != dockPane))
                    {
                        if ((dockPane.DockPaneLayout.DockPanes.IndexOf(i) != (dockPane.DockPaneLayout.DockPanes.Count - 1)))
                        {
                            if ((((DockPanel.GetDock(i) == Dock.Top)
                                        || (DockPanel.GetDock(i) == Dock.Bottom))
                                        && (DockPaneLayout.GetDisplayMode((UIElement)i.Content) == DisplayMode.Normal)))
                            {
                                maxVerticalChange -= i.ActualHeight;
                            }
                        }
                        else
                        {
                            maxVerticalChange -= DockPaneWorkspaceConstants.DockPaneMinSize;
                        }
                    }
                }
            }
            else if ((dock == Dock.Bottom))
            {
                maxVerticalChange = dockPane.ActualHeight - dockPane.MinHeight;
            }
            else if ((dock == Dock.Left))
            {
                maxVerticalChange = 0.0;
            }
            else if ((dock == Dock.Right))
            {
                maxVerticalChange = 0.0;
            }
        }

        /// <summary>
        /// For a Top pane the minimum is MinHeight minus the current height, the furthest upward
        /// move before the pane hits its minimum. For a Bottom pane it is minus the free height,
        /// found with the same loop over the other panes as GetMaxVerticalChange.
        /// </summary>
        private void GetMinVerticalChange()
        {
            Dock dock = DockPanel.GetDock(dockPane);
            if ((dock == Dock.Top))
            {
                minVerticalChange = dockPane.MinHeight - dockPane.ActualHeight;
            }
            else if ((dock == Dock.Bottom))
            {
                minVerticalChange =
                    dockPane.ActualHeight
                    - dockPane.DockPaneLayout.ActualHeight
                    + dockPane.DockPaneLayout.TopAutoHidePane.ActualHeight
                    + dockPane.DockPaneLayout.BottomAutoHidePane.ActualHeight;

                foreach (DockPane i in dockPane.DockPaneLayout.DockPanes)
                {
                    if ((i != dockPane))
                    {
                        if ((dockPane.DockPaneLayout.DockPanes.IndexOf(i) != (dockPane.DockPaneLayout.DockPanes.Count - 1)))
                        {
                            if ((((DockPanel.GetDock(i) == Dock.Top)
                                        || (DockPanel.GetDock(i) == Dock.Bottom))
                                        && (DockPaneLayout.GetDisplayMode((UIElement)i.Content) == DisplayMode.Normal)))
                            {
                                minVerticalChange += i.ActualHeight;
                            }
                        }
                        else
                        {
                            minVerticalChange += DockPaneWorkspaceConstants.DockPaneMinSize;
                        }
                    }
                }
            }
            else if ((dock == Dock.Left))
            {
                maxVerticalChange = 0.0;
            }
            else if ((dock == Dock.Right))
            {
                maxVerticalChange = 0.0;
            }
        }

        /// <summary>
        /// Uses the same signs and clamping as ApplySizeChanges, but writes the AutoHide height or
        /// width attached properties, so the pane's Normal-mode size stays unchanged.
        /// </summary>
        private void ApplyAutoHideSizeChanges()
        {
            Dock dock = DockPanel.GetDock(dockPane);
            if ((dock == Dock.Top))
            {
                DockPaneLayout.SetAutoHideHeight(
                    (UIElement)dockPane.Content,
                    Math.Max(dockPane.ActualHeight + VerticalChange, dockPane.MinHeight));
            }
            else if ((dock == Dock.Bottom))
            {
                DockPaneLayout.SetAutoHideHeight(
                    (UIElement)dockPane.Content,
                    Math.Max(dockPane.ActualHeight - VerticalChange, dockPane.MinHeight));
            }
            else if ((dock == Dock.Left))
            {
                DockPaneLayout.SetAutoHideWidth(
                    (UIElement)dockPane.Content,
                    Math.Max(dockPane.ActualWidth + HorizontalChange, dockPane.MinWidth));
            }
            else if ((dock == Dock.Right))
            {
                DockPaneLayout.SetAutoHideWidth(
                    (UIElement)dockPane.Content,
                    Math.Max(dockPane.ActualWidth - HorizontalChange, dockPane.MinWidth));
            }
        }

        /// <summary>
        /// Auto-hide limits leave out the loop over the other panes. Only the layout's size, the
        /// pane's own size and the two auto-hide strips bound the move.
        /// </summary>
        private void GetMaxAutoHideHorizontalChange()
        {
            Dock dock = DockPanel.GetDock(dockPane);
            if ((dock == Dock.Top))
            {
                maxHorizontalChange = 0.0;
            }
            else if ((dock == Dock.Bottom))
            {
                maxHorizontalChange = 0.0;
            }
            else if ((dock == Dock.Left))
            {
                maxHorizontalChange =
                    dockPane.DockPaneLayout.ActualWidth
                    - dockPane.ActualWidth
                    - dockPane.DockPaneLayout.LeftAutoHidePane.ActualWidth
                    - dockPane.DockPaneLayout.RightAutoHidePane.ActualWidth;
            }
            else if ((dock == Dock.Right))
            {
                maxHorizontalChange = (dockPane.ActualWidth - dockPane.MinWidth);
            }
        }

        /// <summary>
        /// Uses the same formulas as GetMinHorizontalChange without the per-pane adjustments: a
        /// Left pane down to MinWidth, and a Right pane out to the layout width less both strips.
        /// </summary>
        private void GetMinAutoHideHorizontalChange()
        {
            Dock dock = DockPanel.GetDock(dockPane);
            if ((dock == Dock.Top))
            {
                minHorizontalChange = 0.0;
            }
            else if ((dock == Dock.Bottom))
            {
                minHorizontalChange = 0.0;
            }
            else if ((dock == Dock.Left))
            {
                minHorizontalChange = (dockPane.MinWidth - dockPane.ActualWidth);
            }
            else if ((dock == Dock.Right))
            {
                minHorizontalChange =
                    dockPane.ActualWidth
                    - dockPane.DockPaneLayout.ActualWidth
                    + dockPane.DockPaneLayout.LeftAutoHidePane.ActualWidth
                    + dockPane.DockPaneLayout.RightAutoHidePane.ActualWidth;
            }
        }

        /// <summary>
        /// For a Top pane in auto-hide mode, the maximum is the layout height minus the pane's
        /// height and both strips. For a Bottom pane, it is the current height minus MinHeight.
        /// </summary>
        private void GetMaxAutoHideVerticalChange()
        {
            Dock dock = DockPanel.GetDock(dockPane);
            if ((dock == Dock.Top))
            {
                maxVerticalChange =
                    dockPane.DockPaneLayout.ActualHeight
                    - dockPane.ActualHeight
                    - dockPane.DockPaneLayout.TopAutoHidePane.ActualHeight
                    - dockPane.DockPaneLayout.BottomAutoHidePane.ActualHeight;
            }
            else if ((dock == Dock.Bottom))
            {
                maxVerticalChange = dockPane.ActualHeight - dockPane.MinHeight;
            }
            else if ((dock == Dock.Left))
            {
                maxVerticalChange = 0.0;
            }
            else if ((dock == Dock.Right))
            {
                maxVerticalChange = 0.0;
            }
        }

        /// <summary>
        /// For a Top pane the minimum is MinHeight minus the height. For a Bottom pane it is minus
        /// the height still free, after both strips and the pane itself.
        /// </summary>
        private void GetMinAutoHideVerticalChange()
        {
            Dock dock = DockPanel.GetDock(dockPane);
            if ((dock == Dock.Top))
            {
                minVerticalChange = dockPane.MinHeight - dockPane.ActualHeight;
            }
            else if ((dock == Dock.Bottom))
            {
                minVerticalChange =
                    dockPane.ActualHeight
                    - dockPane.DockPaneLayout.ActualHeight
                    + dockPane.DockPaneLayout.TopAutoHidePane.ActualHeight
                    + dockPane.DockPaneLayout.BottomAutoHidePane.ActualHeight;
            }
            else if ((dock == Dock.Left))
            {
                maxVerticalChange = 0.0;
            }
            else if ((dock == Dock.Right))
            {
                maxVerticalChange = 0.0;
            }
        }

        /// <summary>
        /// Runs only when the content's IsResizable is true. Otherwise the offsets stay at zero,
        /// and turn-off writes back the current size, raised to the minimum if needed. The value is
        /// assigned rather than added to, so each event replaces the previous offset.
        /// </summary>
        private void PaneSplitterDragDelta(object sender, DragDeltaEventArgs e)
        {
            if (DockPaneLayout.GetIsResizable((UIElement)dockPane.Content))
            {
                Dock dock = DockPanel.GetDock(dockPane);
                if ((dock == Dock.Top))
                {
                    // The value is clamped first to the maximum and then to the minimum, so the
                    // minimum wins if the two cross. For example, with a maximum of 300 and a
                    // minimum of -150, a drag of 400 becomes 300 and a drag of -200 becomes -150.
                    VerticalChange = Math.Max(Math.Min(e.VerticalChange, maxVerticalChange), minVerticalChange);
                }
                else if ((dock == Dock.Bottom))
                {
                    VerticalChange = Math.Max(Math.Min(e.VerticalChange, maxVerticalChange), minVerticalChange);
                }
                else if ((dock == Dock.Left))
                {
                    HorizontalChange = Math.Max(Math.Min(e.HorizontalChange, maxHorizontalChange), minHorizontalChange);
                }
                else if ((dock == Dock.Right))
                {
                    HorizontalChange = Math.Max(Math.Min(e.HorizontalChange, maxHorizontalChange), minHorizontalChange);
                }

                // Redraws the preview with the new offset. No layout size changes until
                // IsAdornerOn turns false.
                DockPaneSplitterAdorner.InvalidateVisual();
            }
        }

        /// <summary>
        /// The <see cref="DockPane"/> parent.
        /// </summary>
        public DockPane DockPane
        {
            get { return dockPane; }
        }

        /// <summary>
        /// Component used to moves the 
		/// <see cref="DockPaneSplitter"/>
		/// to a new location.
        /// </summary>
        public DockPaneSplitterAdorner DockPaneSplitterAdorner
        {
            // Stored as a dependency property, so it can be replaced. TurnOffAdorner removes
            // whichever instance is current, which might not be the one that was added.
            get { return (DockPaneSplitterAdorner)GetValue(DockPaneSplitterAdornerProperty); }
            set { SetValue(DockPaneSplitterAdornerProperty, value); }
        }

        /// <summary>
        /// Horizontal change in pixel values.
        /// </summary>
        public double HorizontalChange
        {
            get { return (double)GetValue(HorizontalChangeProperty); }
            set { SetValue(HorizontalChangeProperty, value); }
        }

        /// <summary>
        /// Vertical change in pixel values.
        /// </summary>
        public double VerticalChange
        {
            get { return (double)GetValue(VerticalChangeProperty); }
            set { SetValue(VerticalChangeProperty, value); }
        }

        /// <summary>
        /// Flag to show when the <see cref="DockPaneSplitterAdorner"/> is 
		/// added to the <see cref="AdornerLayer"/>
        /// </summary>
        public bool IsAdornerOn
        {
            // Drives the whole resize: setting true starts the preview and fixes the limits, and
            // setting false commits the size. It must go back to false after a drag, or the new
            // size is never written.
            get { return (bool)GetValue(IsAdornerOnProperty); }
            set { SetValue(IsAdornerOnProperty, value); }
        }
    }
}
