/*
 * Declares an empty UIElement subclass with only a parameterless constructor.
 */
using System.Windows;

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace
{
    public class DockPaneWorkspaceNullUIElement : UIElement
    {
        public DockPaneWorkspaceNullUIElement()
        {
        }
    }
}
