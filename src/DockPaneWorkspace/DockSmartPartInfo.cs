/*
 * Holds the presentation settings for one docked element, and OnApplySmartPartInfo in
 * DockPaneWorkspace reads them when a part is shown with an info. Each field starts from a value
 * in DockPaneWorkspaceConstants or BaseControlConstants, so a new instance is usable without
 * setting anything. Every property is a plain get and set over its field, with no validation or
 * change notification, so setting a value has no effect until the info is applied again.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Practices.CompositeUI.SmartParts;
using Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.LayoutManagerExtendedWorkspace;

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace
{
    public class DockSmartPartInfo : SmartPartInfo
    {
        #region Fields

        /// <summary>
        /// No range check is made here or in the setters. A negative or NaN size is passed on
        /// unchanged to SetDockPaneHeight and SetDockPaneWidth.
        /// </summary>
        private double dockPaneHeight = DockPaneWorkspaceConstants.DefaultDockPaneHeight;
        private double dockPaneWidth = DockPaneWorkspaceConstants.DefaultDockPaneWidth;
        /// <summary>
        /// Auto-hide sizes start from the same defaults as the docked pane height and width, not
        /// from separate auto-hide constants.
        /// </summary>
        private double autoHideHeight = DockPaneWorkspaceConstants.DefaultDockPaneHeight;
        private double autoHideWidth = DockPaneWorkspaceConstants.DefaultDockPaneWidth;
        /// <summary>
        /// Left, Top, Right, Bottom or Fill. Applied together with DockState by SetDockRegion and
        /// SetDockState.
        /// </summary>
        private DockRegion dockRegion = DockPaneWorkspaceConstants.DefaultDockRegion;
        private DockState dockState = DockPaneWorkspaceConstants.DefaultDockState;
        /// <summary>
        /// Applied through SetFloatLocation; the Floated value of DockState is the one that names
        /// the floating state.
        /// </summary>
        private Point floatLocation = DockPaneWorkspaceConstants.DefaultFloatLocation;
        private bool isHeaderVisible = DockPaneWorkspaceConstants.DefaultIsHeaderVisible;
        private bool isFloatable = DockPaneWorkspaceConstants.DefaultIsFloatable;
        private bool isResizable = DockPaneWorkspaceConstants.DefaultIsResizable;
        private bool isDockPaneVisible = DockPaneWorkspaceConstants.DefaultIsDockPaneVisible;
        /// <summary>
        /// Border, background, icon, menu and scroll defaults come from BaseControlConstants and
        /// are applied through the BaseControl setters. The other fields use DockPaneWorkspace
        /// constants and are applied through the workspace's own setters.
        /// </summary>
        private Thickness borderThickness = BaseControlConstants.DefaultBorderThickness; 
        private DisplayMode displayMode = DockPaneWorkspaceConstants.DefaultDisplayMode;
        private bool isPinUnpinButtonVisible = DockPaneWorkspaceConstants.DefaultIsPinUnpinButtonVisible;
        private Brush backgroundBrush = BaseControlConstants.DefaultBackgroundBrush;
        private ImageSource icon = BaseControlConstants.DefaultIcon;
        private Brush borderBrush = BaseControlConstants.DefaultDockPaneBorderBrush;
        /// <summary>
        /// The field takes whatever the default member supplies, so a caller who adds items should
        /// first check whether that collection is shared with other infos.
        /// </summary>
        private ObservableCollection<MenuItem> menuDropDown = BaseControlConstants.DefaultMenuDropDown;
        private bool isMenuDropDownVisible = BaseControlConstants.DefaultIsMenuDropDownVisible;
        private bool isHorizontalScrollable = BaseControlConstants.DefaultIsHorizontalScrollable;
        private bool isVerticalScrollable = BaseControlConstants.DefaultIsVerticalScrollable;
        private bool isCloseButtonVisible = BaseControlConstants.DefaultIsCloseButtonVisible;
        #endregion 

        #region Constructors

        /// <summary>
        /// Title starts as DefaultTitle, and the workspace skips SetTitle for that exact value, so
        /// a new info leaves the element's existing title in place until Title is set to something
        /// else.
        /// </summary>
        public DockSmartPartInfo()
            : base(DockPaneWorkspaceConstants.DefaultTitle,BaseControlConstants .DefaultDescription)
        {

        }

        #endregion 


        #region Properties

        public double DockPaneHeight
        {
            get { return dockPaneHeight; }
            set { dockPaneHeight = value; }
        }

        public double DockPaneWidth
        {
            get { return dockPaneWidth; }
            set { dockPaneWidth = value; }
        }

        public double AutoHideHeight
        {
            get { return autoHideHeight; }
            set { autoHideHeight = value; }
        }

        public double AutoHideWidth
        {
            get { return autoHideWidth; }
            set { autoHideWidth = value; }
        }

        /// <summary>
        /// Read by SetDockRegion during apply. All five enum values can be passed through
        /// unchanged.
        /// </summary>
        public DockRegion DockRegion
        {
            get { return dockRegion; }
            set { dockRegion = value; }
        }

        public DockState DockState
        {
            get { return dockState; }
            set { dockState = value; }
        }

        public Point FloatLocation
        {
            get { return floatLocation; }
            set { floatLocation = value; }
        }

        public bool IsCloseButtonVisible
        {
            get { return isCloseButtonVisible ; }
            set { isCloseButtonVisible = value; }
        }

        public bool IsHeaderVisible
        {
            get { return isHeaderVisible; }
            set { isHeaderVisible = value; }
        }

        public bool IsFloatable
        {
            get { return isFloatable; }
            set { isFloatable = value; }
        }

        public bool IsResizable
        {
            get { return isResizable; }
            set { isResizable = value; }
        }

        public bool IsHorizontalScrollable
        {
            get { return isHorizontalScrollable; }
            set { isHorizontalScrollable = value; }
        }

        public bool IsVerticalScrollable
        {
            get { return isVerticalScrollable; }
            set { isVerticalScrollable = value; }
        }

        public bool IsDockPaneVisible
        {
            get { return isDockPaneVisible; }
            set { isDockPaneVisible = value; }
        }

        public Brush BorderBrush
        {
            get { return borderBrush; }
            set { borderBrush = value; }
        }

        public Thickness BorderThickness
        {
            get { return borderThickness; }
            set { borderThickness = value; }
        }

        /// <summary>
        /// The setter replaces the collection reference. Changing the old collection later does not
        /// reach an info that holds a replacement.
        /// </summary>
        public ObservableCollection<MenuItem> MenuDropDown
        {
            get { return menuDropDown; }
            set { menuDropDown = value; }
        }

        public bool IsMenuDropDownVisible
        {
            get { return isMenuDropDownVisible; }
            set { isMenuDropDownVisible = value; }
        }

        /// <summary>
        /// Normal or AutoHide; applied with SetDisplayMode, next to the pin/unpin button
        /// visibility.
        /// </summary>
        public DisplayMode DisplayMode
        {
            get { return displayMode; }
            set { displayMode = value; }
        }

        public bool IsPinUnpinButtonVisible
        {
            get { return isPinUnpinButtonVisible; }
            set { isPinUnpinButtonVisible = value; }
        }

        public ImageSource Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        public Brush BackgroundBrush
        {
            get { return backgroundBrush; }
            set { backgroundBrush = value; }
        }
        #endregion 
    }

}
