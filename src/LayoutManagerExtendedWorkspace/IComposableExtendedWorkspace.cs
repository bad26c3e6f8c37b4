using Microsoft.Practices.CompositeUI.SmartParts;

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.LayoutManagerExtendedWorkspace
{
    /// <summary>
    /// A composable workspace that also raises Deactivated and Showing, and replaces smart parts.
    /// </summary>
    public interface IComposableExtendedWorkspace<TSmartPart, TSmartPartInfo> :
        IComposableWorkspace<TSmartPart, TSmartPartInfo>
        where TSmartPartInfo : ISmartPartInfo, new()
    {
        void RaiseSmartPartDeactivated(WorkspaceEventArgs e);

        void RaiseSmartPartShowing(WorkspaceCancelEventArgs e);

        void OnReplace(TSmartPart oldSmartPart, TSmartPart newSmartPart);
    }
}
