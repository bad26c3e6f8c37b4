/*
 * Keeps the smart-part list and the active part for a workspace, and drives each of its steps.
 * Show and Close first raise the cancellable Showing or Closing event and stop if a handler sets
 * Cancel. After that, each method calls the workspace's matching On hook and updates the list.
 * Every change of the active part goes through SetActiveSmartPart, which raises Deactivated for
 * the old part and Activated for the new one.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.LayoutManagerExtendedWorkspace
{
    /// <summary>
    /// Keeps a workspace's smart parts and its active one, raises the workspace's events and calls
    /// the workspace back for each step that was not cancelled.
    /// </summary>
    public class ExtendedWorkspaceComposer<TSmartPart, TSmartPartInfo>
        where TSmartPartInfo : ISmartPartInfo, new()
    {
        #region Fields

        private readonly IComposableExtendedWorkspace<TSmartPart, TSmartPartInfo> workspace;
        private readonly List<object> smartParts = new List<object>();
        /// <summary>
        /// Null when no part is active; SetActiveSmartPart is the only writer.
        /// </summary>
        private object activeSmartPart;

        #endregion

        #region Constructors

        public ExtendedWorkspaceComposer(IComposableExtendedWorkspace<TSmartPart, TSmartPartInfo> workspace)
        {
            this.workspace = workspace;
        }

        #endregion

        #region Properties

        public WorkItem WorkItem { get; set; }

        public ReadOnlyCollection<object> SmartParts
        {
            // AsReadOnly wraps the live list, so callers see later shows and closes but cannot
            // change the list.
            get { return smartParts.AsReadOnly(); }
        }

        public object ActiveSmartPart
        {
            get { return activeSmartPart; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Adds the smart part and makes it active, unless a Showing handler cancels.
        /// </summary>
        public void Show(object smartPart)
        {
            WorkspaceCancelEventArgs e = new WorkspaceCancelEventArgs(smartPart);
            workspace.RaiseSmartPartShowing(e);
            if (e.Cancel)
            {
                return;
            }
            // There is no duplicate check, so showing the same part twice lists it twice.
            smartParts.Add(smartPart);
            // The workspace gets a new default TSmartPartInfo, not settings from the caller.
            workspace.OnShow((TSmartPart) smartPart, new TSmartPartInfo());
            SetActiveSmartPart(smartPart);
        }

        public void Activate(object smartPart)
        {
            // Not cancellable and not checked against the list; activating the already-active part
            // raises Activated again without Deactivated.
            workspace.OnActivate((TSmartPart) smartPart);
            SetActiveSmartPart(smartPart);
        }

        public void Hide(object smartPart)
        {
            // Hide leaves the part in SmartParts; clearing the active part raises Deactivated for
            // it and no Activated.
            workspace.OnHide((TSmartPart) smartPart);
            if (activeSmartPart == smartPart)
            {
                SetActiveSmartPart(null);
            }
        }

        /// <summary>
        /// Removes the smart part, unless a Closing handler cancels.
        /// </summary>
        public void Close(object smartPart)
        {
            WorkspaceCancelEventArgs e = new WorkspaceCancelEventArgs(smartPart);
            workspace.RaiseSmartPartClosing(e);
            if (e.Cancel)
            {
                return;
            }
            // OnClose runs while the part is still in the list.
            workspace.OnClose((TSmartPart) smartPart);
            smartParts.Remove(smartPart);
            if (activeSmartPart == smartPart)
            {
                SetActiveSmartPart(null);
            }
        }

        /// <summary>
        /// Closes the old smart part and, only if it closed, shows the new one.
        /// </summary>
        public void Replace(object oldSmartPart, object newSmartPart)
        {
            // OnReplace runs before the Closing event, so it is called even when a handler cancels
            // the close.
            workspace.OnReplace((TSmartPart) oldSmartPart, (TSmartPart) newSmartPart);
            Close(oldSmartPart);
            // Cancellation is read from the list: if the old part is still there, the new one is
            // not shown. The same happens when the old part was listed twice and Remove took out
            // only one copy.
            if (!smartParts.Contains(oldSmartPart))
            {
                Show(newSmartPart);
            }
        }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
        {
            workspace.OnApplySmartPartInfo((TSmartPart) smartPart, workspace.ConvertFrom(smartPartInfo));
        }

        #endregion

        #region Private methods

        private void SetActiveSmartPart(object smartPart)
        {
            // Example: with A active, setting B raises Deactivated(A) then Activated(B); setting
            // null afterwards raises only Deactivated(B).
            if (activeSmartPart != null && activeSmartPart != smartPart)
            {
                workspace.RaiseSmartPartDeactivated(new WorkspaceEventArgs(activeSmartPart));
            }
            activeSmartPart = smartPart;
            if (smartPart != null)
            {
                workspace.RaiseSmartPartActivated(new WorkspaceEventArgs(smartPart));
            }
        }

        #endregion
    }
}
