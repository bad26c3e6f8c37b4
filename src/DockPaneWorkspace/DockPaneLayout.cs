using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections;
using System.Collections.ObjectModel;
using Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.LayoutManagerExtendedWorkspace;
namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace {
    /// <summary>
    /// Represents a container for visual elements that arranges child elements within a dock pane area.
    /// </summary>
    public class DockPaneLayout : BaseControl {
        #region Dependency Properties
            #region Public

            /// <summary>
            /// Attached to each child. When it changes on an element that already sits in a
            /// DockPane, PropertyChangedCallback raises DockPaneSizeChanged from that element, and
            /// its value is copied into AutoHideHeight when the element switches to auto-hide mode.
            /// </summary>
            public static readonly DependencyProperty DockPaneHeightProperty =
                DependencyProperty.RegisterAttached(
                    "DockPaneHeight", typeof(double), typeof(DockPaneLayout),
                    new PropertyMetadata(
                        DockPaneWorkspaceConstants.DefaultDockPaneHeight,
                        PropertyChangedCallback
                    )
                );

            /// <summary>
            /// Width counterpart of DockPaneHeight: a change raises DockPaneSizeChanged for a
            /// placed element, and the value seeds AutoHideWidth when the element becomes
            /// auto-hide.
            /// </summary>
            public static readonly DependencyProperty DockPaneWidthProperty =
                DependencyProperty.RegisterAttached(
                    "DockPaneWidth", typeof(double), typeof(DockPaneLayout),
                    new PropertyMetadata(
                        DockPaneWorkspaceConstants.DefaultDockPaneWidth,
                        PropertyChangedCallback
                    )
                );

            /// <summary>
            /// Registered without metadata, so it defaults to 0.0 and has no callback;
            /// PropertyChangedCallback writes it from DockPaneHeight each time DisplayMode changes
            /// to AutoHide, and TransferSettings copies it.
            /// </summary>
            public static readonly DependencyProperty AutoHideHeightProperty =
                DependencyProperty.RegisterAttached(
                    "AutoHideHeight", typeof(double), typeof(DockPaneLayout)
                );

            /// <summary>
            /// Same as AutoHideHeight but for width: default 0.0, no callback, and seeded from
            /// DockPaneWidth on switching to AutoHide.
            /// </summary>
            public static readonly DependencyProperty AutoHideWidthProperty =
                DependencyProperty.RegisterAttached(
                    "AutoHideWidth", typeof(double), typeof(DockPaneLayout)
                );

            /// <summary>
            /// Coercion runs first and may move the element between the shared fill pane and its
            /// own DockPane, or keep the old region. The change callback then re-filters all views
            /// and raises DockRegionChanged.
            /// </summary>
            public static readonly DependencyProperty DockRegionProperty =
                DependencyProperty.RegisterAttached(
                    "DockRegion", typeof(DockRegion), typeof(DockPaneLayout),
                    new PropertyMetadata(
                        DockPaneWorkspaceConstants.DefaultDockRegion,
                        PropertyChangedCallback,
                        CoerceDockRegionCallback
                    )
                );

            /// <summary>
            /// Only elements whose state is DockState.Dock pass the view filters and are counted by
            /// GetStackCount. The change callback takes no action for this property, so views are
            /// not re-filtered when it changes.
            /// </summary>
            public static readonly DependencyProperty DockStateProperty =
                DependencyProperty.RegisterAttached(
                    "DockState", typeof(DockState), typeof(DockPaneLayout),
                    new PropertyMetadata(
                        DockPaneWorkspaceConstants.DefaultDockState,
                        PropertyChangedCallback
                    )
                );

            /// <summary>
            /// Stored and copied by TransferSettings; nothing else in this class reads it.
            /// </summary>
            public static readonly DependencyProperty FloatLocationProperty =
                DependencyProperty.RegisterAttached(
                    "FloatLocation", typeof(Point), typeof(DockPaneLayout),
                    new PropertyMetadata(
                        DockPaneWorkspaceConstants.DefaultFloatLocation,
                        PropertyChangedCallback
                    )
                );

            /// <summary>
            /// Copied by TransferSettings like the other per-child flags; the change callback has
            /// no branch for it.
            /// </summary>
            public static readonly DependencyProperty IsFloatableProperty =
                DependencyProperty.RegisterAttached(
                    "IsFloatable", typeof(bool), typeof(DockPaneLayout),
                    new PropertyMetadata(
                        DockPaneWorkspaceConstants.DefaultIsFloatable,
                        PropertyChangedCallback
                    )
                );

            /// <summary>
            /// CreateDummyFillElement sets this to false for the fill placeholder so the empty fill
            /// area shows no header.
            /// </summary>
            public static readonly DependencyProperty IsHeaderVisibleProperty =
                DependencyProperty.RegisterAttached(
                    "IsHeaderVisible", typeof(bool), typeof(DockPaneLayout),
                    new PropertyMetadata(
                        DockPaneWorkspaceConstants.DefaultIsHeaderVisible,
                        PropertyChangedCallback
                    )
                );

            public static readonly DependencyProperty IsResizableProperty =
                DependencyProperty.RegisterAttached(
                    "IsResizable", typeof(bool), typeof(DockPaneLayout),
                    new PropertyMetadata(
                        DockPaneWorkspaceConstants.DefaultIsResizable,
                        PropertyChangedCallback
                    )
                );

            /// <summary>
            /// Writes to a child that has a DockPane are coerced through InternalShow or
            /// InternalHide, so the value that sticks is whatever those methods store; InternalHide
            /// also moves focus away first.
            /// </summary>
            public static readonly DependencyProperty IsDockPaneVisibleProperty =
                DependencyProperty.RegisterAttached(
                    "IsDockPaneVisible", typeof(bool), typeof(DockPaneLayout),
                    new PropertyMetadata(
                        DockPaneWorkspaceConstants.DefaultIsDockPaneVisible,
                        PropertyChangedCallback,
                        CoerceIsDockPaneVisibleCallback
                    )
                );

            /// <summary>
            /// Normal puts a docked pane in the main view, and AutoHide puts it in the auto-hide
            /// strip of its region. Coercion rejects AutoHide for a Fill element with
            /// ArgumentException, and the change callback re-filters views and seeds the auto-hide
            /// sizes.
            /// </summary>
            public static readonly DependencyProperty DisplayModeProperty =
                DependencyProperty.RegisterAttached(
                    "DisplayMode", typeof(DisplayMode), typeof(DockPaneLayout),
                    new PropertyMetadata(
                        DockPaneWorkspaceConstants.DefaultDisplayMode,
                        PropertyChangedCallback,
                        CoerceDisplayModeCallback
                    )
                );

            public static readonly DependencyProperty IsPinUnpinButtonVisibleProperty =
                DependencyProperty.RegisterAttached(
                    "IsPinUnpinButtonVisible", typeof(bool), typeof(DockPaneLayout),
                    new PropertyMetadata(
                        DockPaneWorkspaceConstants.DefaultIsPinUnpinButtonVisible,
                        PropertyChangedCallback
                    )
                );

            /// <summary>
            /// When an element is inserted with exactly the default title, SetIncrementedTitle
            /// appends a running number to it: the first such element gets the default followed by
            /// 1, the next by 2.
            /// </summary>
            public static readonly DependencyProperty TitleProperty =
                DependencyProperty.RegisterAttached(
                    "Title", typeof(string), typeof(DockPaneLayout),
                    new PropertyMetadata(
                        DockPaneWorkspaceConstants.DefaultTitle,
                        PropertyChangedCallback
                    )
                );

            /// <summary>
            /// Unlike the attached properties above, this property and the two border properties
            /// belong to the layout itself and have no callbacks.
            /// </summary>
            public static readonly DependencyProperty IsActiveNoticeableProperty =
                DependencyProperty.Register(
                    "IsActiveNoticeable", typeof(bool), typeof(DockPaneLayout),
                    new PropertyMetadata(DockPaneWorkspaceConstants.DefaultIsActiveNoticeable)
                );

            public static readonly DependencyProperty BorderCornerRadiusProperty =
                DependencyProperty.Register(
                    "BorderCornerRadius", typeof(CornerRadius), typeof(DockPaneLayout)
                );

            public static readonly DependencyProperty BorderPaddingProperty =
                DependencyProperty.Register(
                    "BorderPadding", typeof(Thickness), typeof(DockPaneLayout)
                );
            #endregion
            #region Internal
            /// <summary>
            /// Panes in display order: one per non-fill child plus the shared fill pane, which the
            /// inserts in this class keep at the end. All five views below use this collection as
            /// their source.
            /// </summary>
            internal static readonly DependencyProperty DockPanesProperty =
                DependencyProperty.Register(
                    "DockPanes", typeof(ObservableCollection<DockPane>), typeof(DockPaneLayout)
                );
            /// <summary>
            /// Filtered view of DockPanes that holds docked panes in Normal display mode; see
            /// DockPanesViewSourceFilter.
            /// </summary>
            internal static readonly DependencyProperty DockPanesViewSourceProperty =
                DependencyProperty.Register(
                    "DockPanesViewSource", typeof(CollectionViewSource), typeof(DockPaneLayout)
                );
            /// <summary>
            /// Each of these four views keeps the docked AutoHide panes of one region and feeds the
            /// ItemsSource of the matching auto-hide strip.
            /// </summary>
            internal static readonly DependencyProperty AutoHideLeftViewSourceProperty =
                DependencyProperty.Register(
                    "AutoHideLeftViewSource", typeof(CollectionViewSource), typeof(DockPaneLayout)
                );
            internal static readonly DependencyProperty AutoHideTopViewSourceProperty =
                DependencyProperty.Register(
                    "AutoHideTopViewSource", typeof(CollectionViewSource), typeof(DockPaneLayout)
                );
            internal static readonly DependencyProperty AutoHideRightViewSourceProperty =
                DependencyProperty.Register(
                    "AutoHideRightViewSource", typeof(CollectionViewSource), typeof(DockPaneLayout)
                );
            internal static readonly DependencyProperty AutoHideBottomViewSourceProperty =
                DependencyProperty.Register(
                    "AutoHideBottomViewSource", typeof(CollectionViewSource), typeof(DockPaneLayout)
                );

            /// <summary>
            /// The four auto-hide strips are created in InitializeAutoHidePanes with their
            /// DockPanel side set, and RefreshViews clears their selected tab before re-filtering.
            /// </summary>
            internal static readonly DependencyProperty LeftAutoHidePaneProperty =
                DependencyProperty.Register(
                    "LeftAutoHidePane", typeof(AutoHidePane), typeof(DockPaneLayout)
                );

            internal static readonly DependencyProperty RightAutoHidePaneProperty =
                DependencyProperty.Register(
                    "RightAutoHidePane", typeof(AutoHidePane), typeof(DockPaneLayout)
                );

            internal static readonly DependencyProperty TopAutoHidePaneProperty =
                DependencyProperty.Register(
                    "TopAutoHidePane", typeof(AutoHidePane), typeof(DockPaneLayout)
                );

            internal static readonly DependencyProperty BottomAutoHidePaneProperty =
                DependencyProperty.Register(
                    "BottomAutoHidePane", typeof(AutoHidePane), typeof(DockPaneLayout)
                );
            #endregion
        #endregion

        #region Instance Fields
        /// <summary>
        /// Internal collection.
        /// </summary>
        protected ArrayList items = new ArrayList();
        /// <summary>
        /// Single pane that stands for the Fill region for the layout's whole life. Its content is
        /// either the current Fill child, which is also in items, or a placeholder from
        /// CreateDummyFillElement, which never is; Contains checks on items tell the two apart.
        /// </summary>
        private DockPane fillDockPane = new DockPane();
        private AutoHidePane topAutoHidePane = new AutoHidePane();
        private AutoHidePane leftAutoHidePane = new AutoHidePane();
        private AutoHidePane rightAutoHidePane = new AutoHidePane();
        private AutoHidePane bottomAutoHidePane = new AutoHidePane();
        /// <summary>
        /// Flag used to bypass checking IsDockPaneVisibleProperty in CoerceIsDockPaneVisibleCallback.
        /// </summary>
        protected internal bool bypassCoercion = false;
        /// <summary>
        /// Last number handed out by GetNextDockPaneCounter for default titles. It is kept per
        /// layout and starts at 0, so the first number given is 1.
        /// </summary>
        private int dockPaneCounter = 0;
        #endregion

        #region Static Constructor
        /// <summary>
        /// Points the default style key at this type so that the theme style for DockPaneLayout is
        /// applied rather than the base control's.
        /// </summary>
        static DockPaneLayout() {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(DockPaneLayout),
                new FrameworkPropertyMetadata(typeof(DockPaneLayout))
            );
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Order matters: DockPanes must exist before InitializeViews binds the views to it, and
        /// the views must exist before InitializeAutoHidePanes reads their View. The fill pane is
        /// added first, and later inserts go at or before Count - 1, so it stays at the end. Its
        /// minimum size is zero so the fill area can shrink to nothing.
        /// </summary>
        public DockPaneLayout() {
            IsRefreshDockPanesWhenPaneIsRemoved = true;
            DockPanes = new ObservableCollection<DockPane>();
            fillDockPane = new DockPane(this);
            fillDockPane.Content = CreateDummyFillElement();
            fillDockPane.MinWidth = 0;
            fillDockPane.MinHeight = 0;
            DockPanes.Add(fillDockPane);
            InitializeViews();
            InitializeAutoHidePanes();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds a fresh placeholder for the fill pane whenever no child occupies the Fill region:
        /// it is marked Fill, shows no header and has a transparent background. It is never added
        /// to items, so Count, enumeration and the Contains checks ignore it.
        /// </summary>
        private static DockPaneWorkspaceNullUIElement CreateDummyFillElement() {
            DockPaneWorkspaceNullUIElement element = new DockPaneWorkspaceNullUIElement();
            SetDockRegion(element, DockRegion.Fill);
            SetIsHeaderVisible(element, false);
            BaseControl.SetBackgroundBrush(element, Brushes.Transparent);
            return element;
        }

        /// <summary>
        /// Scans items and counts children docked to the given region with DockState.Dock,
        /// including hidden and auto-hide ones. Callers compare the result with
        /// DockPaneLayoutStackLimit to refuse one more pane in a full region.
        /// </summary>
        private int GetStackCount(DockRegion dockRegion) {
            int count = 0;
            for (int i = 0; i < items.Count; ++i) {
                UIElement element = (UIElement)items[i];
                if (GetDockRegion(element) == dockRegion && GetDockState(element) == DockState.Dock) {
                    ++count;
                }
            }
            return count;
        }

        /// <summary>
        /// Wraps before incrementing, so returned values run from 1 up to int.MaxValue and the call
        /// after int.MaxValue returns 1 again without overflowing.
        /// </summary>
        private int GetNextDockPaneCounter() {
            if (dockPaneCounter == int.MaxValue) {
                dockPaneCounter = 0;
            }
            return ++dockPaneCounter;
        }

        /// <summary>
        /// Only an element whose title still equals the default is renamed, so titles set by the
        /// caller or copied by TransferSettings are kept.
        /// </summary>
        private void SetIncrementedTitle(UIElement element) {
            string title = GetTitle(element);
            if (title == DockPaneWorkspaceConstants.DefaultTitle) {
                title = DockPaneWorkspaceConstants.DefaultTitle + GetNextDockPaneCounter().ToString();
                SetTitle(element, title);
            }
        }

        /// <summary>
        /// Every view shares DockPanes as its source and differs only in its filter. A pane can
        /// pass at most one filter, because the main view requires Normal and each auto-hide view
        /// requires AutoHide plus one particular region. Filters do not re-run when an attached
        /// property on a child changes, which is why region and display mode changes call
        /// RefreshViews.
        /// </summary>
        private void InitializeViews() {
            DockPanesViewSource = new CollectionViewSource();
            DockPanesViewSource.Source = DockPanes;
            DockPanesViewSource.Filter += DockPanesViewSourceFilter;
            
            AutoHideLeftViewSource = new CollectionViewSource();
            AutoHideLeftViewSource.Source = DockPanes;
            AutoHideLeftViewSource.Filter += AutoHideLeftViewSourceFilter;

            AutoHideTopViewSource = new CollectionViewSource();
            AutoHideTopViewSource.Source = DockPanes;
            AutoHideTopViewSource.Filter += AutoHideTopViewSourceFilter;

            AutoHideRightViewSource = new CollectionViewSource();
            AutoHideRightViewSource.Source = DockPanes;
            AutoHideRightViewSource.Filter += AutoHideRightViewSourceFilter;

            AutoHideBottomViewSource = new CollectionViewSource();
            AutoHideBottomViewSource.Source = DockPanes;
            AutoHideBottomViewSource.Filter += AutoHideBottomViewSourceFilter;
        }

        /// <summary>
        /// Each strip displays the View of its matching filtered source, and the DockPanel.Dock
        /// value tells an enclosing DockPanel which edge to place it on.
        /// </summary>
        private void InitializeAutoHidePanes() {
            LeftAutoHidePane = new AutoHidePane();
            LeftAutoHidePane.ItemsSource = AutoHideLeftViewSource.View;
            DockPanel.SetDock(LeftAutoHidePane, Dock.Left);

            TopAutoHidePane = new AutoHidePane();
            TopAutoHidePane.ItemsSource = AutoHideTopViewSource.View;
            DockPanel.SetDock(TopAutoHidePane, Dock.Top);

            RightAutoHidePane = new AutoHidePane();
            RightAutoHidePane.ItemsSource = AutoHideRightViewSource.View;
            DockPanel.SetDock(RightAutoHidePane, Dock.Right);

            BottomAutoHidePane = new AutoHidePane();
            BottomAutoHidePane.ItemsSource = AutoHideBottomViewSource.View;
            DockPanel.SetDock(BottomAutoHidePane, Dock.Bottom);
        }

        /// <summary>
        /// Replaces the NullCollection placeholder with an empty, editable menu collection so a
        /// newly inserted element's drop-down can take items. The exact type comparison leaves any
        /// other collection untouched, including a subclass.
        /// </summary>
        private void InitializeMenuDropDown(UIElement element) {
            if (GetMenuDropDown(element).GetType() == typeof(NullCollection)) {
                SetMenuDropDown(element, new ObservableCollection<System.Windows.Controls.MenuItem>());
            }
        }
        #endregion
        #region ViewSource.Filter Event Handlers
        /// <summary>
        /// Accepts a pane only while its content is docked in Normal mode. A pane whose content was
        /// cleared to null during removal is rejected.
        /// </summary>
        private void DockPanesViewSourceFilter(object sender, FilterEventArgs e) {
            DockPane pane = (DockPane)e.Item;
            UIElement element = (UIElement)pane.Content;
            e.Accepted = false;
            if (element != null && GetDockState(element) == DockState.Dock && GetDisplayMode(element) == DisplayMode.Normal) {
                e.Accepted = true;
            }
        }
        /// <summary>
        /// Works like the Normal filter but keeps auto-hide panes docked on the left; the top,
        /// right and bottom filters below differ only in the region they compare.
        /// </summary>
        private void AutoHideLeftViewSourceFilter(object sender, FilterEventArgs e) {
            DockPane pane = (DockPane)e.Item;
            UIElement element = (UIElement)pane.Content;
            e.Accepted = false;
            if (element != null && GetDockState(element) == DockState.Dock && GetDisplayMode(element) == DisplayMode.AutoHide && GetDockRegion(element) == DockRegion.Left) {
                e.Accepted = true;
            }
        }
        private void AutoHideTopViewSourceFilter(object sender, FilterEventArgs e) {
            DockPane pane = (DockPane)e.Item;
            UIElement element = (UIElement)pane.Content;
            e.Accepted = false;
            if (element != null && GetDockState(element) == DockState.Dock && GetDisplayMode(element) == DisplayMode.AutoHide && GetDockRegion(element) == DockRegion.Top) {
                e.Accepted = true;
            }
        }
        private void AutoHideRightViewSourceFilter(object sender, FilterEventArgs e) {
            DockPane pane = (DockPane)e.Item;
            UIElement element = (UIElement)pane.Content;
            e.Accepted = false;
            if (element != null && GetDockState(element) == DockState.Dock && GetDisplayMode(element) == DisplayMode.AutoHide && GetDockRegion(element) == DockRegion.Right) {
                e.Accepted = true;
            }
        }
        private void AutoHideBottomViewSourceFilter(object sender, FilterEventArgs e) {
            DockPane pane = (DockPane)e.Item;
            UIElement element = (UIElement)pane.Content;
            e.Accepted = false;
            if (element != null && GetDockState(element) == DockState.Dock && GetDisplayMode(element) == DisplayMode.AutoHide && GetDockRegion(element) == DockRegion.Bottom) {
                e.Accepted = true;
            }
        }
        #endregion
        #region Internal Methods

        /// <summary>
        /// Copies the listed base and attached properties one at a time from oldElement to
        /// newElement. The DockRegion and IsDockPaneVisible setters run their coercion callbacks on
        /// newElement, and those callbacks only act when newElement already has a DockPane.
        /// DockRegion is copied before DisplayMode, so DisplayMode's coercion sees the copied
        /// region.
        /// </summary>
        internal static void TransferSettings(UIElement oldElement, UIElement newElement) {
            BaseControl.SetDescription(newElement, BaseControl.GetDescription(oldElement));
            BaseControl.SetBorderBrush(newElement, BaseControl.GetBorderBrush(oldElement));
            BaseControl.SetBorderThickness(newElement, BaseControl.GetBorderThickness(oldElement));
            SetDockPaneHeight(newElement, GetDockPaneHeight(oldElement));
            SetDockPaneWidth(newElement, GetDockPaneWidth(oldElement));
            SetDockRegion(newElement, GetDockRegion(oldElement));
            SetDockState(newElement, GetDockState(oldElement));
            SetFloatLocation(newElement, GetFloatLocation(oldElement));
            BaseControl.SetIsCloseButtonVisible(newElement, BaseControl.GetIsCloseButtonVisible(oldElement));
            SetIsDockPaneVisible(newElement, GetIsDockPaneVisible(oldElement));
            SetIsFloatable(newElement, GetIsFloatable(oldElement));
            SetIsHeaderVisible(newElement, GetIsHeaderVisible(oldElement));
            BaseControl.SetIsHorizontalScrollable(newElement, BaseControl.GetIsHorizontalScrollable(oldElement));
            SetIsResizable(newElement, GetIsResizable(oldElement));
            BaseControl.SetIsVerticalScrollable(newElement, BaseControl.GetIsVerticalScrollable(oldElement));
            SetTitle(newElement, GetTitle(oldElement));
            BaseControl.SetMenuDropDown(newElement, BaseControl.GetMenuDropDown(oldElement));
            BaseControl.SetIsMenuDropDownVisible(newElement, BaseControl.GetIsMenuDropDownVisible(oldElement));
            SetDisplayMode(newElement, GetDisplayMode(oldElement));
            SetIsPinUnpinButtonVisible(newElement, GetIsPinUnpinButtonVisible(oldElement));
            BaseControl.SetBackgroundBrush(newElement, BaseControl.GetBackgroundBrush(oldElement));
            BaseControl.SetIcon(newElement, BaseControl.GetIcon(oldElement));
            SetAutoHideHeight(newElement, GetAutoHideHeight(oldElement));
            SetAutoHideWidth(newElement, GetAutoHideWidth(oldElement));
        }

        /// <summary>
        /// Walks items in order and picks the first visible child other than except. For example,
        /// with items [A, B, C], A hidden and except B, C is activated. With no candidate it clears
        /// the layout's focused element so focus does not stay on the pane being removed or hidden.
        /// </summary>
        internal void ActivateNextAvailableElement(UIElement except) {
            UIElement activateElement = null;
            IEnumerator e = items.GetEnumerator();
            bool loop = false;
            do {
                if (e.MoveNext()) {
                    loop = true;
                    UIElement item = (UIElement)e.Current;
                    if (GetIsDockPaneVisible(item) && item != except) {
                        activateElement = item;
                        loop = false;
                    }
                } else {
                    loop = false;
                }
            } while (loop);
            if (activateElement == null) {
                FocusManager.SetFocusedElement(this, null);
            } else {
                InternalActivate(activateElement);
            }
        }

        /// <summary>
        /// Clears each strip's selected tab before re-filtering its view, so no tab stays selected
        /// for a pane that may leave the strip. It then re-filters the main view and forces a
        /// synchronous layout pass so the new arrangement is measured at once.
        /// </summary>
        internal void RefreshViews() {
            LeftAutoHidePane.SelectedTab = null;
            AutoHideLeftViewSource.View.Refresh();
            TopAutoHidePane.SelectedTab = null;
            AutoHideTopViewSource.View.Refresh();
            RightAutoHidePane.SelectedTab = null;
            AutoHideRightViewSource.View.Refresh();
            BottomAutoHidePane.SelectedTab = null;
            AutoHideBottomViewSource.View.Refresh();
            DockPanesViewSource.View.Refresh();
            UpdateLayout();
        }

        /// <summary>
        /// Same as RefreshViews but leaves the main docked view unfiltered; InternalRemove uses it
        /// when IsRefreshDockPanesWhenPaneIsRemoved is false. A removed non-fill pane still leaves
        /// the main view, because it is taken out of DockPanes itself.
        /// </summary>
        internal void RefreshViewsWithoutDockPanes() {
            LeftAutoHidePane.SelectedTab = null;
            AutoHideLeftViewSource.View.Refresh();
            TopAutoHidePane.SelectedTab = null;
            AutoHideTopViewSource.View.Refresh();
            RightAutoHidePane.SelectedTab = null;
            AutoHideRightViewSource.View.Refresh();
            BottomAutoHidePane.SelectedTab = null;
            AutoHideBottomViewSource.View.Refresh();
            UpdateLayout();
        }
        #endregion
        #region Protected Methods
        /// <summary>
        /// Inserts a UI element at specified index.
        /// </summary>
        /// <param name="index">An Integer that specifies the index where the element will be inserted.</param>
        /// <param name="element">A UIElement to be inserted.</param>
        protected virtual void InternalInsert(int index, UIElement element) {
            // Indexes from 0 through Count are accepted; Count appends.
            if (index > items.Count) {
                throw new ArgumentOutOfRangeException();
            }
            // A child already in the layout is not added twice. It is shown and focused instead,
            // and title and menu set-up are skipped.
            if (items.Contains(element)) {
                InternalShow(element);
                InternalActivate(element);
                return;
            }
            // Fill children get no pane of their own: they replace the content of the shared fill
            // pane and take over the settings of the current Fill child.
            if (GetDockRegion(element) == DockRegion.Fill) {
                UIElement oldFillElement = (UIElement)fillDockPane.Content;
                // Only a real Fill child is in items, never the placeholder, so when there is no
                // Fill child nothing is transferred or removed.
                if (items.Contains(oldFillElement)) {
                    TransferSettings(oldFillElement, element);
                    // Removing the old Fill child shifts later items down by one, so an index past
                    // it is lowered first. Example: with items [A, F, B], inserting at 3 becomes 2
                    // once F goes, giving [A, B, New].
                    if (items.IndexOf(oldFillElement) < index) {
                        --index;
                    }
                    InternalRemove(oldFillElement);
                }
                // This guard fails only when InternalRemove left the old Fill child in items, and
                // then the new element is not inserted.
                if (!items.Contains(oldFillElement)) {
                    fillDockPane.Content = element;
                    items.Insert(index, element);
                }
            } else {
                DockRegion dockRegion = GetDockRegion(element);
                // A full region rejects the insert before anything is changed.
                if(GetStackCount(dockRegion) == DockPaneWorkspaceConstants.DockPaneLayoutStackLimit) {
                    throw new InvalidOperationException();
                }
                DockPane dockPane = new DockPane(this, element);
                // Maps the items position to a DockPanes position, because the fill pane sits last
                // in DockPanes but can be anywhere in items. Appending lands just before the fill
                // pane, and when the target slot holds the Fill child the pane of the following
                // item is used. Example: items [A, F, B] with panes [pA, pB, fill]; inserting at 1
                // finds F, takes pB's index 1 and gives [pA, pNew, pB, fill].
                int dockPanesIndex = 0;
                if (index == items.Count) {
                    dockPanesIndex = DockPanes.Count - 1;
                } else {
                    if (items[index] == fillDockPane.Content && index + 1 != items.Count) {
                        dockPanesIndex = DockPanes.IndexOf(DockPane.GetDockPane((UIElement)items[index + 1]));
                    } else {
                        dockPanesIndex = DockPanes.IndexOf(DockPane.GetDockPane((UIElement)items[index]));
                    }
                }
                DockPanes.Insert(dockPanesIndex, dockPane);
                items.Insert(index, element);
            }
            // The first child to enter an empty layout gets focus; later inserts leave focus where
            // it is.
            if (items[0] == element && items.Count == 1) {
                InternalActivate(element);
            }
            // Runs for both Fill and non-Fill children after any settings transfer, so a copied
            // title is kept.
            SetIncrementedTitle(element);
            InitializeMenuDropDown(element);
        }
        /// <summary>
        /// Removes a UI element.
        /// </summary>
        /// <param name="element">A UIElement to be removed.</param>
        protected virtual void InternalRemove(UIElement element) {
            // Focus moves before anything is detached, while ActivateNextAvailableElement can
            // still look through the other children.
            if (FocusManager.GetFocusedElement(this) == DockPane.GetDockPane(element)) {
                ActivateNextAvailableElement(element);
            }
            // An element that is not a child is ignored here, but the views are still refreshed
            // below.
            if (items.Contains(element)) {
                // The fill pane is never removed; it falls back to a fresh placeholder. Other
                // panes are emptied and dropped from DockPanes, which also takes them out of every
                // view.
                if (element == fillDockPane.Content) {
                    fillDockPane.Content = CreateDummyFillElement();
                } else {
                    DockPane dockPane = DockPane.GetDockPane(element);
                    dockPane.Content = null;
                    DockPanes.Remove(dockPane);
                }
                items.Remove(element);
            }

            // The flag only decides whether the main view is re-filtered; the auto-hide views are
            // re-filtered either way.
            if (IsRefreshDockPanesWhenPaneIsRemoved) {
                RefreshViews();
            } else {
                System.Diagnostics.Trace.WriteLine("[DockPaneLayout] Refresh method was skipped.");
                RefreshViewsWithoutDockPanes();
            }
        }       

        /// <summary>
        /// Replaces a specified element with another UIElement.
        /// </summary>
        /// <param name="oldElement">A UIElement to be replaced.</param>
        /// <param name="newElement">A UIElement that replaces the oldElement.</param>
        /// <param name="transferOldSettings">
        /// A Boolean value that specifies if the properties of the oldElement will be transferred to newElement.
        /// </param>
        protected virtual void InternalReplace(UIElement oldElement, UIElement newElement, bool transferOldSettings) {
            // The position is read before removal so the new element lands where the old one was.
            int index = items.IndexOf(oldElement);
            // Settings are copied while the old element still carries its values, before
            // InternalRemove runs.
            if (transferOldSettings) {
                TransferSettings(oldElement, newElement);
            }
            InternalRemove(oldElement);
            // The insert is skipped if InternalRemove left the old element in items.
            if (!items.Contains(oldElement)) {
                InternalInsert(index, newElement);
            }
        }
        /// <summary>
        /// Gives focus to the dock pane that holds the element.
        /// </summary>
        /// <param name="element">A UIElement to be activated.</param>
        protected internal virtual void InternalActivate(UIElement element) {
            // The focus scope's focused element is the child's DockPane, not the child itself,
            // which is why other methods compare GetFocusedElement with DockPane.GetDockPane.
            FocusManager.SetFocusedElement(this, DockPane.GetDockPane(element));
        }
        /// <summary>
        /// Sets the flag so the IsDockPaneVisible coercion lets this write through unchanged
        /// instead of calling back into InternalShow. The element must already be a child, or
        /// ArgumentException is thrown.
        /// </summary>
        protected virtual void InternalShow(UIElement element) {
            bypassCoercion = true;
            ThrowIfInvalid(element, true);
            SetIsDockPaneVisible(element, true);
            bypassCoercion = false;
        }
        /// <summary>
        /// Uses the same flag handling as InternalShow. When the pane being hidden holds focus,
        /// focus is handed to another visible child first.
        /// </summary>
        protected virtual void InternalHide(UIElement element) {
            bypassCoercion = true;
            ThrowIfInvalid(element, true);
            if (FocusManager.GetFocusedElement(this) == DockPane.GetDockPane(element)) {
                ActivateNextAvailableElement(element);
            }
            SetIsDockPaneVisible(element, false);
            bypassCoercion = false;
        }

        /// <summary>
        /// Raises the DockRegionChanged routed event.
        /// </summary>
        /// <param name="element">A UIElement which raises the OnDockRegionChanged method.</param>
        protected virtual void OnDockRegionChanged(UIElement element) {
            // The event is raised on the child itself and bubbles upward, so DockRegionChanged
            // handlers see the child as the source.
            RoutedEventArgs args = new RoutedEventArgs(DockRegionChangedEvent, element);
            element.RaiseEvent(args);
        }

        /// <summary>
        /// Raised for DockPaneHeight and DockPaneWidth changes on a placed child, in the same way
        /// as OnDockRegionChanged.
        /// </summary>
        protected virtual void OnDockPaneSizeChanged(UIElement element) {
            RoutedEventArgs args = new RoutedEventArgs(DockPaneSizeChangedEvent, element);
            element.RaiseEvent(args);
        }
        /// <summary>
        /// Throws when the element is null, not a UIElement, or, if required, not contained in the layout.
        /// </summary>
        /// <param name="element">The element to check.</param>
        /// <param name="mustExist">Whether the element must already be contained in the layout.</param>
        protected virtual void ThrowIfInvalid(object element, bool mustExist) {
            if (element == null) { throw new ArgumentNullException(); }
            if (!(element is UIElement)) { throw new ArgumentException(); }
            if (mustExist && !items.Contains(element)) { throw new ArgumentException(); }
        }
        #endregion
        #region PropertyChangedCallbacks
        /// <summary>
        /// Shared change callback for most attached properties. Because it is static, it reaches
        /// the owning layout through the element's DockPane and acts only when that pane exists.
        /// DockRegion and DisplayMode changes re-filter all views and a size change raises
        /// DockPaneSizeChanged; other properties such as DockState and Title pass through with no
        /// action here.
        /// </summary>
        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            if (d is UIElement) {
                UIElement element = (UIElement)d;
                DockPane dockPane = DockPane.GetDockPane(element);
                if (dockPane != null) {
                    if (e.Property == DockRegionProperty) {
                        dockPane.DockPaneLayout.RefreshViews();
                        dockPane.DockPaneLayout.OnDockRegionChanged(element);
                    } else if (e.Property == DockPaneHeightProperty) {
                        dockPane.DockPaneLayout.OnDockPaneSizeChanged(element);
                    } else if (e.Property == DockPaneWidthProperty) {
                        dockPane.DockPaneLayout.OnDockPaneSizeChanged(element);
                    } else if (e.Property == DisplayModeProperty) {
                        dockPane.DockPaneLayout.RefreshViews();
                        // Entering auto-hide copies the docked size into the auto-hide size, so a
                        // DockPaneHeight of 200 gives an AutoHideHeight of 200. Leaving auto-hide
                        // leaves those values as they were.
                        if ((DisplayMode)e.NewValue == DisplayMode.AutoHide) {
                            SetAutoHideHeight((UIElement)dockPane.Content, GetDockPaneHeight((UIElement)dockPane.Content));
                            SetAutoHideWidth((UIElement)dockPane.Content, GetDockPaneWidth((UIElement)dockPane.Content));
                        }
                    }
                }
            }
        }
        #endregion
        #region CoerceValueCallback
        /// <summary>
        /// Runs before a DockRegion change is stored and returns the region actually kept. It acts
        /// only for a child that has a DockPane, is docked and is changing region; otherwise the
        /// requested value passes through.
        /// </summary>
        private static object CoerceDockRegionCallback(DependencyObject d, object value) {
            if (d is UIElement) {
                UIElement element = (UIElement)d;
                DockPane dockPane = DockPane.GetDockPane(element);
                if (dockPane != null) {
                    DockRegion dockRegion = (DockRegion)value;
                    if (GetDockState(element) == DockState.Dock && dockRegion != GetDockRegion(element)) {
                        // Moving into Fill refuses an AutoHide child. A real current Fill child is
                        // removed through Remove, and only if it is then out of items does this
                        // child give up its own pane and become the fill pane's content; otherwise
                        // the old region is returned and nothing moves. The child keeps its place
                        // in items.
                        if (dockRegion == DockRegion.Fill) {
                            if (GetDisplayMode(element) == DisplayMode.AutoHide) {
                                throw new ArgumentException();
                            }
                            DockRegion returnRegion = GetDockRegion(element);
                            DockPane oldFillDockPane = dockPane.DockPaneLayout.fillDockPane;
                            object oldFillElement = oldFillDockPane.Content;
                            if (dockPane.DockPaneLayout.items.Contains(oldFillDockPane.Content)) {
                                dockPane.DockPaneLayout.Remove(oldFillDockPane.Content);
                            }
                            if (!dockPane.DockPaneLayout.items.Contains(oldFillElement)) {
                                dockPane.Content = null;
                                // Focus follows the child from its own pane to the fill pane,
                                // since its own pane is about to leave DockPanes.
                                if (FocusManager.GetFocusedElement(dockPane.DockPaneLayout) == dockPane) {
                                    FocusManager.SetFocusedElement(dockPane.DockPaneLayout, oldFillDockPane);
                                }
                                dockPane.DockPaneLayout.DockPanes.Remove(dockPane);
                                oldFillDockPane.Content = element;
                                returnRegion = dockRegion;
                            }
                            return returnRegion;
                        } else {
                            // Moving to an edge region: a full target region throws
                            // ArgumentException here, while InternalInsert throws
                            // InvalidOperationException for the same condition.
                            if (dockPane.DockPaneLayout.GetStackCount(dockRegion) == DockPaneWorkspaceConstants.DockPaneLayoutStackLimit) {
                                throw new ArgumentException();
                            }
                            DockRegion oldRegion = GetDockRegion(element);
                            // Leaving Fill gives the fill pane a placeholder and gives the child a
                            // new pane. The new pane is placed in DockPanes before the pane of the
                            // next child in items, or before the fill pane when the child is last,
                            // and focus on the fill pane moves to it. A move between two edge
                            // regions changes no panes, and the change callback re-filters the
                            // views.
                            if (oldRegion == DockRegion.Fill) {
                                dockPane.DockPaneLayout.fillDockPane.Content = CreateDummyFillElement();
                                DockPane newDockPane = new DockPane(dockPane.DockPaneLayout, element);
                                ArrayList actualItems = dockPane.DockPaneLayout.items;
                                int dockPanesIndex;
                                if (actualItems.IndexOf(element) == actualItems.Count - 1) {
                                    dockPanesIndex = dockPane.DockPaneLayout.DockPanes.Count - 1;
                                } else {
                                    UIElement nextElement = (UIElement)actualItems[actualItems.IndexOf(element) + 1];
                                    DockPane nextDockPane = DockPane.GetDockPane(nextElement);
                                    dockPanesIndex = dockPane.DockPaneLayout.DockPanes.IndexOf(nextDockPane);
                                }
                                dockPane.DockPaneLayout.DockPanes.Insert(dockPanesIndex, newDockPane);
                                if (dockPane.DockPaneLayout.fillDockPane == FocusManager.GetFocusedElement(dockPane.DockPaneLayout)) {
                                    FocusManager.SetFocusedElement(dockPane.DockPaneLayout, newDockPane);
                                }
                            }
                        }
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// Writes for a child that has a DockPane, other than those made by InternalShow or
        /// InternalHide, are routed through those methods. They store the value with bypassCoercion
        /// set, and the value read back afterwards is returned, so the outer write keeps what they
        /// stored. Children without a pane keep the requested value.
        /// </summary>
        private static object CoerceIsDockPaneVisibleCallback(DependencyObject d, object value) {
            if (d is UIElement) {
                UIElement element = (UIElement)d;
                DockPane dockPane = DockPane.GetDockPane(element);
                if (dockPane != null && !dockPane.DockPaneLayout.bypassCoercion) {
                    if ((bool)value) {
                        dockPane.DockPaneLayout.InternalShow(element);
                    } else {
                        dockPane.DockPaneLayout.InternalHide(element);
                    }
                    value = GetIsDockPaneVisible(element);
                }
            }
            return value;
        }
        /// <summary>
        /// Applies to any UIElement, even one outside a layout: AutoHide is refused for an element
        /// whose region is Fill. The reverse order, Fill after AutoHide, is refused by
        /// CoerceDockRegionCallback only for placed, docked children.
        /// </summary>
        private static object CoerceDisplayModeCallback(DependencyObject d, object value) {
            if (d is UIElement) {
                UIElement element = (UIElement)d;
                if ((DisplayMode)value == DisplayMode.AutoHide && GetDockRegion(element) == DockRegion.Fill) {
                    throw new ArgumentException();
                }
            }
            return value;
        }
        #endregion
        #region IList Implementation
        /// <summary>
        /// Adds a UI element into a DockPaneLayout.
        /// </summary>
        /// <param name="element">A UIElement to be inserted.</param>
        /// <returns>The position into which the new element was inserted.</returns>
        public override int Add(object element) {
            // Returns the count taken before the insert, which is the new element's index when the
            // insert appends it.
            int index = items.Count;
            Insert(index, element);
            return index;
        }
        /// <summary>
        /// Removes all elements from a DockPaneLayout.
        /// </summary>
        public override void Clear() {
            // The initial count i fixes the number of calls, and items.Count - i + j equals the
            // number of elements kept so far. Example: with 3 elements all removed, this calls
            // RemoveAt(0) three times; if the first one stays, the second call uses index 1.
            for(int i = items.Count, j = 0; j < i; ++j) {
                RemoveAt(items.Count - i + j); // skips the elements whose removal was cancelled
            }
        }
        /// <summary>
        /// Determines whether a DockPaneLayout contains a specified element.
        /// </summary>
        /// <param name="element">An object to locate in the DockPaneLayout.</param>
        /// <returns>true if the object exists in the DockPaneLayout; otherwise, false.</returns>
        public override bool Contains(object element) {
            return items.Contains(element);
        }
        /// <summary>
        /// Determines the index of a specified object.
        /// </summary>
        /// <param name="element">An object to locate in the DockPaneLayout.</param>
        /// <returns>The index of element when found, otherwise, -1.</returns>
        public override int IndexOf(object element) {
            return items.IndexOf(element);
        }
        /// <summary>
        /// Inserts a UI element into the DockPaneLayout at a specified index.
        /// </summary>
        /// <param name="index">A zero-based index at which the element will be inserted.</param>
        /// <param name="element">A UIElement to be inserted.</param>
        public override void Insert(int index, object element) {
            // Checks only for null and type here; index range and duplicates are handled in
            // InternalInsert.
            ThrowIfInvalid(element, false);
            InternalInsert(index, (UIElement)element);
        }
        /// <summary>
        /// Gets a value that indicates whether a DockPaneLayout has a fixed size.
        /// </summary>
        public override bool IsFixedSize {
            get { return items.IsFixedSize; }
        }
        /// <summary>
        /// Gets a value that indicates whether a DockPaneLayout is read-only.
        /// </summary>
        public override bool IsReadOnly {
            get { return items.IsReadOnly; }
        }
        /// <summary>
        /// Removes the first occurence of a UI element from a DockPaneLayout.
        /// </summary>
        /// <param name="element">A UIElement to be removed.</param>
        public override void Remove(object element) {
            // Unlike RemoveAt, this throws ArgumentException for an element that is not a child.
            ThrowIfInvalid(element, true);
            InternalRemove((UIElement)element);
        }
        /// <summary>
        /// Removes the UI element at the specified index.
        /// </summary>
        /// <param name="index">A valid, zero-based index of the element in the DockPaneLayout.</param>
        public override void RemoveAt(int index) {
            // An out-of-range index throws from the ArrayList indexer before any removal starts.
            InternalRemove((UIElement)items[index]);
        }
        /// <summary>
        /// Gets or sets the element at the specified index.
        /// </summary>
        /// <remarks>
        /// When DockPaneLayout is empty, this indexer property can be used to add element.
        /// </remarks>
        public override object this[int index] {
            get {
                return items[index];
            }
            set {
                if (value == null) {
                    throw new ArgumentNullException();
                } else {
                    // Setting the slot at Count appends without the type check that Insert does,
                    // and setting an existing slot replaces that child and always transfers its
                    // settings to the new value. A value that is not a UIElement fails the cast
                    // with InvalidCastException.
                    if (index == items.Count) {
                        InternalInsert(index, (UIElement)value);
                    } else if (index < items.Count && index > -1) {
                        InternalReplace((UIElement)items[index], (UIElement)value, true);
                    } else {
                        throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }
        #endregion
        #region ICollection Implementation
        /// <summary>
        /// Copies the entire DockPaneLayout to a compatible one-dimensional array, starting at the specified index of the target array.
        /// </summary>
        /// <param name="array">The one-dimensional array that is the destination of the elements copied from DockPaneLayout.
        /// The array must have zero-based indexing.</param>
        /// <param name="index">The zero-based index in array at which copying begins.</param>
        /// <exception cref="ArgumentNullException"><paramref name="array"/> is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> is less than zero.</exception>
        /// <exception cref="ArgumentException"><paramref name="array"/> is multidimensional. -or-
        /// The number of elements in the source DockPaneLayout is greater than the available space from 
        /// <paramref name="index"/> to the end of the destination <paramref name="array"/>.</exception>
        /// <exception cref="InvalidCastException">The type of the source DockPaneLayout cannot be cast automatically
        /// to the type of the destination array.</exception>
        public override void CopyTo(Array array, int index) {
            items.CopyTo(array, index);
        }
        /// <summary>
        /// Gets the number of items contained in a DockPaneLayout.
        /// </summary>
        public override int Count {
            get { return items.Count; }
        }
        /// <summary>
        /// Gets a value that indicates whether access to DockPaneLayout is synchronized.
        /// </summary>
        public override bool IsSynchronized {
            get { return items.IsSynchronized; }
        }
        /// <summary>
        /// Gets an object that can be used to synchronize access to the DockPaneLayout.
        /// </summary>
        public override object SyncRoot {
            get { return items.SyncRoot; }
        }
        #endregion
        #region IEnumerable Implementation
        /// <summary>
        /// Returns an enumerator that iterates through a DockPaneLayout.
        /// </summary>
        /// <returns><see cref="IEnumerator"/></returns>
        public override IEnumerator GetEnumerator() {
            // Enumerates items only, so the fill placeholder never appears.
            return items.GetEnumerator();
        }
        #endregion
        #region DockPaneWorkspace CLR Accessors
        #region Internal
        /// <summary>
        /// Set once in the constructor; the views keep the collection they were given there as
        /// their source.
        /// </summary>
        internal ObservableCollection<DockPane> DockPanes {
            get { return (ObservableCollection<DockPane>)GetValue(DockPanesProperty); }
            set { SetValue(DockPanesProperty, value); }
        }
        internal CollectionViewSource DockPanesViewSource {
            get { return (CollectionViewSource)GetValue(DockPanesViewSourceProperty); }
            set { SetValue(DockPanesViewSourceProperty, value); }
        }
        internal CollectionViewSource AutoHideLeftViewSource {
            get { return (CollectionViewSource)GetValue(AutoHideLeftViewSourceProperty); }
            set { SetValue(AutoHideLeftViewSourceProperty, value); }
        }
        internal CollectionViewSource AutoHideTopViewSource {
            get { return (CollectionViewSource)GetValue(AutoHideTopViewSourceProperty); }
            set { SetValue(AutoHideTopViewSourceProperty, value); }
        }
        internal CollectionViewSource AutoHideRightViewSource {
            get { return (CollectionViewSource)GetValue(AutoHideRightViewSourceProperty); }
            set { SetValue(AutoHideRightViewSourceProperty, value); }
        }
        internal CollectionViewSource AutoHideBottomViewSource {
            get { return (CollectionViewSource)GetValue(AutoHideBottomViewSourceProperty); }
            set { SetValue(AutoHideBottomViewSourceProperty, value); }
        }

        internal AutoHidePane LeftAutoHidePane {
            get { return (AutoHidePane)GetValue(LeftAutoHidePaneProperty); }
            set { SetValue(LeftAutoHidePaneProperty, value); }
        }
        internal AutoHidePane RightAutoHidePane {
            get { return (AutoHidePane)GetValue(RightAutoHidePaneProperty); }
            set { SetValue(RightAutoHidePaneProperty, value); }
        }

        internal AutoHidePane TopAutoHidePane {
            get { return (AutoHidePane)GetValue(TopAutoHidePaneProperty); }
            set { SetValue(TopAutoHidePaneProperty, value); }
        }

        internal AutoHidePane BottomAutoHidePane {
            get { return (AutoHidePane)GetValue(BottomAutoHidePaneProperty); }
            set { SetValue(BottomAutoHidePaneProperty, value); }
        }

        #endregion
        #region Public CLR Accessors
        /// <summary>
        /// The static accessors below are the attached-property pairs. Each Set runs the property's
        /// coercion and change callbacks, so calling SetDockRegion or SetIsDockPaneVisible on a
        /// placed child may move panes or change focus.
        /// </summary>
        public static void SetDockPaneHeight(UIElement element, double value) {
            element.SetValue(DockPaneHeightProperty, value);
        }
        public static double GetDockPaneHeight(UIElement element) {
            return (double)element.GetValue(DockPaneHeightProperty);
        }
        public static void SetDockPaneWidth(UIElement element, double value) {
            element.SetValue(DockPaneWidthProperty, value);
        }
        public static double GetDockPaneWidth(UIElement element) {
            return (double)element.GetValue(DockPaneWidthProperty);
        }
        public static void SetDockRegion(UIElement element, DockRegion value) {
            element.SetValue(DockRegionProperty, value);
        }
        public static DockRegion GetDockRegion(UIElement element) {
            return (DockRegion)element.GetValue(DockRegionProperty);
        }
        public static void SetDockState(UIElement element, DockState value) {
            element.SetValue(DockStateProperty, value);
        }
        public static DockState GetDockState(UIElement element) {
            return (DockState)element.GetValue(DockStateProperty);
        }
        public static void SetFloatLocation(UIElement element, Point value) {
            element.SetValue(FloatLocationProperty, value);
        }
        public static Point GetFloatLocation(UIElement element) {
            return (Point)element.GetValue(FloatLocationProperty);
        }
        public static void SetIsFloatable(UIElement element, bool value) {
            element.SetValue(IsFloatableProperty, value);
        }
        public static bool GetIsFloatable(UIElement element) {
            return (bool)element.GetValue(IsFloatableProperty);
        }
        public static void SetIsHeaderVisible(UIElement element, bool value) {
            element.SetValue(IsHeaderVisibleProperty, value);
        }
        public static bool GetIsHeaderVisible(UIElement element) {
            return (bool)element.GetValue(IsHeaderVisibleProperty);
        }
        public static void SetIsResizable(UIElement element, bool value) {
            element.SetValue(IsResizableProperty, value);
        }
        public static bool GetIsResizable(UIElement element) {
            return (bool)element.GetValue(IsResizableProperty);
        }
        public static void SetTitle(UIElement element, string value) {
            element.SetValue(TitleProperty, value);
        }
        public static string GetTitle(UIElement element) {
            return (string)element.GetValue(TitleProperty);
        }
        /// <summary>
        /// For a placed child this is not a plain store: the coercion callback routes it through
        /// InternalShow or InternalHide, which throw if the child is not in the items of the layout
        /// that owns its pane.
        /// </summary>
        public static void SetIsDockPaneVisible(UIElement element, bool value) {
            element.SetValue(IsDockPaneVisibleProperty, value);
        }
        public static bool GetIsDockPaneVisible(UIElement element) {
            return (bool)element.GetValue(IsDockPaneVisibleProperty);
        }
        public static void SetDisplayMode(UIElement element, DisplayMode value) {
            element.SetValue(DisplayModeProperty, value);
        }
        public static DisplayMode GetDisplayMode(UIElement element) {
            return (DisplayMode)element.GetValue(DisplayModeProperty);
        }
        public static void SetIsPinUnpinButtonVisible(UIElement element, bool value) {
            element.SetValue(IsPinUnpinButtonVisibleProperty, value);
        }
        public static bool GetIsPinUnpinButtonVisible(UIElement element) {
            return (bool)element.GetValue(IsPinUnpinButtonVisibleProperty);
        }
        public static void SetAutoHideHeight(UIElement element, double value) {
            element.SetValue(AutoHideHeightProperty, value);
        }
        public static double GetAutoHideHeight(UIElement element) {
            return (double)element.GetValue(AutoHideHeightProperty);
        }
        public static void SetAutoHideWidth(UIElement element, double value) {
            element.SetValue(AutoHideWidthProperty, value);
        }
        public static double GetAutoHideWidth(UIElement element) {
            return (double)element.GetValue(AutoHideWidthProperty);
        }
        /// <summary>
        /// Gets or sets whether the active element is made noticeable.
        /// </summary>
        public bool IsActiveNoticeable {
            get { return (bool)GetValue(IsActiveNoticeableProperty); }
            set { SetValue(IsActiveNoticeableProperty, value); }
        }
        /// <summary>
        /// Gets or sets the radius of the dock pane corner.
        /// </summary>
        public CornerRadius BorderCornerRadius {
            get { return (CornerRadius)GetValue(BorderCornerRadiusProperty); }
            set { SetValue(BorderCornerRadiusProperty, value); }
        }
        public Thickness BorderPadding {
            get { return (Thickness)GetValue(BorderPaddingProperty); }
            set { SetValue(BorderPaddingProperty, value); }
        }
        #endregion
        #region Public Routed Events
        /// <summary>
        /// Routed event that raises when the DockRegion attached property is changed.
        /// </summary>
        public static readonly RoutedEvent DockRegionChangedEvent =
            EventManager.RegisterRoutedEvent(
                "DockRegionChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler),
                typeof(DockPaneLayout));
        /// <summary>
        /// Bubbling event raised on a child when its DockPaneHeight or DockPaneWidth changes while
        /// it has a DockPane; the DockPaneSizeChanged wrapper below adds handlers on the layout.
        /// </summary>
        public static readonly RoutedEvent DockPaneSizeChangedEvent =
            EventManager.RegisterRoutedEvent(
                "DockPaneSizeChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler),
                typeof(DockPaneLayout));
        /// <summary>
        /// Occurs when the DockRegion attached property is changed. Added and removed through handler registration syntax.
        /// </summary>
        public event RoutedEventHandler DockRegionChanged {
            add { AddHandler(DockRegionChangedEvent, value); }
            remove { RemoveHandler(DockRegionChangedEvent, value); }
        }
        /// <summary>
        /// Handlers are added on the layout, so they run for size events that reach it while
        /// bubbling.
        /// </summary>
        public event RoutedEventHandler DockPaneSizeChanged {
            add { AddHandler(DockPaneSizeChangedEvent, value); }
            remove { RemoveHandler(DockPaneSizeChangedEvent, value); }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets whether the DockPanes collection will refresh when a DockPane is removed.
        /// </summary>
        public bool IsRefreshDockPanesWhenPaneIsRemoved { get; set; }
        #endregion
        #endregion
    }
}
