// A small stand-in for the Composite UI Application Block (CAB), which no registry serves here.
// Written from this project's calls, with only the members that DockPaneWorkspace uses.

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    /// <summary>
    /// Presentational settings that go with a smart part when a workspace shows it.
    /// </summary>
    public interface ISmartPartInfo
    {
        string Title { get; set; }

        string Description { get; set; }
    }

    /// <summary>
    /// The plain <see cref="ISmartPartInfo"/>: a title and a description.
    /// </summary>
    public class SmartPartInfo : ISmartPartInfo
    {
        public SmartPartInfo(string title, string description)
        {
            Title = title;
            Description = description;
        }

        public string Title { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Returns the source when it already is a <typeparamref name="TSmartPartInfo"/>,
        /// else a new one that carries the source's title and description.
        /// </summary>
        public static TSmartPartInfo ConvertTo<TSmartPartInfo>(ISmartPartInfo source)
            where TSmartPartInfo : ISmartPartInfo, new()
        {
            if (source is TSmartPartInfo)
            {
                return (TSmartPartInfo) source;
            }
            TSmartPartInfo info = new TSmartPartInfo();
            info.Title = source.Title;
            info.Description = source.Description;
            return info;
        }
    }

    /// <summary>
    /// Names the smart part that a workspace event is about.
    /// </summary>
    public class WorkspaceEventArgs : EventArgs
    {
        public WorkspaceEventArgs(object smartPart)
        {
            SmartPart = smartPart;
        }

        public object SmartPart { get; private set; }
    }

    /// <summary>
    /// Names the smart part that a workspace event is about, and lets a handler cancel the step.
    /// </summary>
    public class WorkspaceCancelEventArgs : CancelEventArgs
    {
        public WorkspaceCancelEventArgs(object smartPart)
        {
            SmartPart = smartPart;
        }

        public object SmartPart { get; private set; }
    }

    /// <summary>
    /// A place in the shell that shows smart parts.
    /// </summary>
    public interface IWorkspace
    {
        event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        ReadOnlyCollection<object> SmartParts { get; }

        object ActiveSmartPart { get; }

        void Activate(object smartPart);

        void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo);

        void Close(object smartPart);

        void Hide(object smartPart);

        void Show(object smartPart);

        void Show(object smartPart, ISmartPartInfo smartPartInfo);
    }

    /// <summary>
    /// A workspace whose bookkeeping a composer does, calling it back for each step.
    /// </summary>
    public interface IComposableWorkspace<TSmartPart, TSmartPartInfo> : IWorkspace
        where TSmartPartInfo : ISmartPartInfo, new()
    {
        void OnActivate(TSmartPart smartPart);

        void OnApplySmartPartInfo(TSmartPart smartPart, TSmartPartInfo smartPartInfo);

        void OnShow(TSmartPart smartPart, TSmartPartInfo smartPartInfo);

        void OnHide(TSmartPart smartPart);

        void OnClose(TSmartPart smartPart);

        void RaiseSmartPartActivated(WorkspaceEventArgs e);

        void RaiseSmartPartClosing(WorkspaceCancelEventArgs e);

        TSmartPartInfo ConvertFrom(ISmartPartInfo source);
    }
}
