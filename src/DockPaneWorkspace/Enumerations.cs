/*
 * Defines the enum values used by DockSmartPartInfo for dock state, dock region and display mode.
 */
namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace
{
    public enum DockState
    {
        Dock,
        Floated
    }

    public enum DockRegion
    {
        Left,
        Top,
        Right,
        Bottom,
        Fill
    }

    public enum DisplayMode
    {
        Normal,
        AutoHide
    }
}
