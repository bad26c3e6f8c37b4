/*
 * Static defaults and fixed sizes for the dock pane workspace, all set once when the type is first
 * used.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace
{
    public class DockPaneWorkspaceConstants
    {
        public static readonly double DockPaneSplitterSize = 5;
        public static readonly string DefaultTitle = "dockPane";
        public static readonly DockState DefaultDockState = DockState.Dock;
        public static readonly DockRegion DefaultDockRegion = DockRegion.Left;
        public static readonly Point DefaultFloatLocation = new Point(0, 0);
        public static readonly bool DefaultIsFloatable = true;
        public static readonly bool DefaultIsHeaderVisible = true;
        public static readonly bool DefaultIsResizable = true;
        /// <summary>
        /// NaN marks a dock size as unset; DockPane's load handler computes a size only while the
        /// value is still NaN.
        /// </summary>
        public static readonly double DefaultDockPaneHeight = double.NaN;
        public static readonly double DefaultDockPaneWidth = double.NaN;
        public static readonly bool DefaultIsDockPaneVisible = true;
        public static readonly DisplayMode DefaultDisplayMode = DisplayMode.Normal;
        public static readonly bool DefaultIsPinUnpinButtonVisible = true;
        public static readonly bool DefaultIsActiveNoticeable = true;
        public static readonly double DockPaneMinSize = 40;
        public static readonly int DockPaneLayoutStackLimit = 8;
        /// <summary>
        /// Read once at type initialization, so a later change to the system control colour is not
        /// reflected here.
        /// </summary>
        public static readonly Brush DockPaneLayoutBackground = SystemColors.ControlBrush;
        public static readonly bool DefaultIsVerticalScrollable = true;
        /// <summary>
        /// Opacity the splitter adorner pushes before drawing, making the drag preview
        /// three-quarters opaque.
        /// </summary>
        public static readonly double DockPaneSplitterAdornerOpacity = 0.75;
        public static readonly System.Windows.Thickness DockPaneHeaderMargin = new System.Windows.Thickness(4, 2, 1, 2);

        /// <summary>
        /// Static initializers run in text order, so this brush exists before
        /// dockPaneSplitterAdornerBrush copies its reference below; moving that line above this one
        /// would leave the adorner brush null.
        /// </summary>
        private static Brush defaultDockPaneBorderBrush = new SolidColorBrush { Color = Color.FromArgb(255, 101, 147, 207) };
        public static Brush DockPaneSplitterAdornerBrush
        {
            get { return DockPaneWorkspaceConstants.dockPaneSplitterAdornerBrush; }
        }
        /// <summary>
        /// Holds the same brush object as defaultDockPaneBorderBrush, not a separate copy.
        /// </summary>
        private static Brush dockPaneSplitterAdornerBrush = defaultDockPaneBorderBrush;
    }
}
