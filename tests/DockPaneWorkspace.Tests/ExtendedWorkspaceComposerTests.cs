/*
 * Each test builds a composer around a RecordingWorkspace and calls Show, Activate, Hide, Close,
 * Replace or ApplySmartPartInfo on the composer. It then checks the callback log the double wrote,
 * in order, along with the composer's SmartParts and ActiveSmartPart. A test adds a part to
 * Cancelled before a call to make the double cancel that part's Showing or Closing, and clears
 * Cancelled to take the other branch. Clearing Log after setup leaves only the entries of the step
 * under test.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Practices.CompositeUI.SmartParts;
using Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.LayoutManagerExtendedWorkspace;
using Xunit;

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace.Tests
{
    /// <summary>
    /// The workspace's rules, driven through the composer as DockPaneWorkspace drives it
    /// (WPF can't run here, so a workspace double records the callbacks).
    /// </summary>
    public class ExtendedWorkspaceComposerTests
    {
        /// <summary>
        /// The field initializer runs before the constructor, so the composer receives this double.
        /// xUnit builds a fresh instance per test, so Log and Cancelled start empty each time.
        /// </summary>
        private readonly RecordingWorkspace workspace = new RecordingWorkspace();
        private readonly ExtendedWorkspaceComposer<object, RecordingInfo> composer;

        public ExtendedWorkspaceComposerTests()
        {
            composer = new ExtendedWorkspaceComposer<object, RecordingInfo>(workspace);
        }

        [Fact]
        public void CancelledShowingLeavesThePartOut()
        {
            // With A listed, RaiseSmartPartShowing sets Cancel. The test then expects only
            // "Showing A": no OnShow, no stored part and no active part.
            workspace.Cancelled.Add("A");
            composer.Show("A");

            Assert.Equal(new[] { "Showing A" }, workspace.Log);
            Assert.Empty(composer.SmartParts);
            Assert.Null(composer.ActiveSmartPart);
        }

        [Fact]
        public void ShowAndActivateDeactivateThePreviousPartFirst()
        {
            composer.Show("A");
            composer.Show("B");
            composer.Activate("A");

            // Showing B while A is active is expected to log "Deactivated A" before "Activated B".
            // Activating A, which is already shown, goes through OnActivate instead of the Showing
            // and OnShow pair.
            Assert.Equal(new[]
                         {
                             "Showing A", "OnShow A", "Activated A",
                             "Showing B", "OnShow B", "Deactivated A", "Activated B",
                             "OnActivate A", "Deactivated B", "Activated A"
                         }, workspace.Log);
            Assert.Equal(new object[] { "A", "B" }, composer.SmartParts);
            Assert.Same("A", composer.ActiveSmartPart);
        }

        [Fact]
        public void CloseRemovesThePartUnlessClosingIsCancelled()
        {
            composer.Show("A");
            workspace.Log.Clear();
            workspace.Cancelled.Add("A");
            composer.Close("A");

            // A cancelled Closing stops the close after the event, so A stays in SmartParts and
            // stays active.
            Assert.Equal(new[] { "Closing A" }, workspace.Log);
            Assert.Contains("A", composer.SmartParts);
            Assert.Same("A", composer.ActiveSmartPart);

            workspace.Log.Clear();
            workspace.Cancelled.Clear();
            composer.Close("A");

            // "Deactivated A" follows OnClose because A was the active part; afterwards no part is
            // active.
            Assert.Equal(new[] { "Closing A", "OnClose A", "Deactivated A" }, workspace.Log);
            Assert.Empty(composer.SmartParts);
            Assert.Null(composer.ActiveSmartPart);
        }

        [Fact]
        public void HideOfTheActivePartDeactivatesButKeepsIt()
        {
            composer.Show("A");
            workspace.Log.Clear();
            composer.Hide("A");

            // Hide raises no Closing event, so it can't be cancelled. A stays in SmartParts but is
            // no longer the active part.
            Assert.Equal(new[] { "OnHide A", "Deactivated A" }, workspace.Log);
            Assert.Contains("A", composer.SmartParts);
            Assert.Null(composer.ActiveSmartPart);
        }

        [Fact]
        public void ReplaceShowsTheNewPartOnlyWhenTheOldOneCloses()
        {
            composer.Show("A");
            workspace.Log.Clear();
            workspace.Cancelled.Add("A");
            composer.Replace("A", "B");

            // OnReplace is logged first even when the old part's close is cancelled. In that case
            // B is never shown and SmartParts still holds only A.
            Assert.Equal(new[] { "OnReplace A B", "Closing A" }, workspace.Log);
            Assert.Equal(new object[] { "A" }, composer.SmartParts);

            workspace.Log.Clear();
            workspace.Cancelled.Clear();
            composer.Replace("A", "B");

            // With nothing cancelled, the whole close sequence for A runs, then the whole show
            // sequence for B, which leaves B as the only part and the active one.
            Assert.Equal(new[]
                         {
                             "OnReplace A B", "Closing A", "OnClose A", "Deactivated A",
                             "Showing B", "OnShow B", "Activated B"
                         }, workspace.Log);
            Assert.Equal(new object[] { "B" }, composer.SmartParts);
            Assert.Same("B", composer.ActiveSmartPart);
        }

        [Fact]
        public void ApplySmartPartInfoHandsOnAPlainInfoConverted()
        {
            composer.ApplySmartPartInfo("A", new SmartPartInfo("Title", "Description"));

            // A plain SmartPartInfo is not a RecordingInfo, so ConvertFrom copies "Title" and
            // "Description" into a new RecordingInfo before OnApplySmartPartInfo receives it.
            Assert.Equal(new[] { "OnApplySmartPartInfo A Title Description" }, workspace.Log);
        }

        /// <summary>
        /// The parameterless constructor satisfies the new() constraint that ConvertTo relies on.
        /// Passing null, null to the base leaves both fields null until ConvertTo fills them.
        /// </summary>
        public class RecordingInfo : SmartPartInfo
        {
            public RecordingInfo()
                : base(null, null)
            {
            }
        }

        /// <summary>
        /// Records each callback, and cancels Showing and Closing for the parts in Cancelled.
        /// </summary>
        private class RecordingWorkspace : IComposableExtendedWorkspace<object, RecordingInfo>
        {
            public readonly List<string> Log = new List<string>();
            public readonly List<object> Cancelled = new List<object>();

            public void RaiseSmartPartDeactivated(WorkspaceEventArgs e)
            {
                Log.Add("Deactivated " + e.SmartPart);
            }

            public void RaiseSmartPartShowing(WorkspaceCancelEventArgs e)
            {
                Log.Add("Showing " + e.SmartPart);
                // Cancel is assigned from list membership, so a part not listed gets Cancel set to
                // false and its show goes ahead.
                e.Cancel = Cancelled.Contains(e.SmartPart);
            }

            public void OnReplace(object oldSmartPart, object newSmartPart)
            {
                Log.Add("OnReplace " + oldSmartPart + " " + newSmartPart);
            }

            public void OnActivate(object smartPart)
            {
                Log.Add("OnActivate " + smartPart);
            }

            public void OnApplySmartPartInfo(object smartPart, RecordingInfo smartPartInfo)
            {
                Log.Add("OnApplySmartPartInfo " + smartPart + " " + smartPartInfo.Title + " " +
                        smartPartInfo.Description);
            }

            public void OnShow(object smartPart, RecordingInfo smartPartInfo)
            {
                Log.Add("OnShow " + smartPart);
            }

            public void OnHide(object smartPart)
            {
                Log.Add("OnHide " + smartPart);
            }

            public void OnClose(object smartPart)
            {
                Log.Add("OnClose " + smartPart);
            }

            public void RaiseSmartPartActivated(WorkspaceEventArgs e)
            {
                Log.Add("Activated " + e.SmartPart);
            }

            public void RaiseSmartPartClosing(WorkspaceCancelEventArgs e)
            {
                Log.Add("Closing " + e.SmartPart);
                // Uses the same Cancelled list as Showing, so one entry cancels both events for
                // that part.
                e.Cancel = Cancelled.Contains(e.SmartPart);
            }

            public RecordingInfo ConvertFrom(ISmartPartInfo source)
            {
                // Returns the source itself when it already is a RecordingInfo; otherwise returns
                // a new RecordingInfo carrying the source's title and description.
                return SmartPartInfo.ConvertTo<RecordingInfo>(source);
            }

            #region IWorkspace, which the composer doesn't call

            /// <summary>
            /// These members are explicit implementations, so they are reachable only through
            /// IWorkspace. The events accept and drop handlers, and every other member throws, so
            /// any call from the composer would fail the test.
            /// </summary>
            event EventHandler<WorkspaceCancelEventArgs> IWorkspace.SmartPartClosing
            {
                add { }
                remove { }
            }

            event EventHandler<WorkspaceEventArgs> IWorkspace.SmartPartActivated
            {
                add { }
                remove { }
            }

            ReadOnlyCollection<object> IWorkspace.SmartParts
            {
                get { throw new NotSupportedException(); }
            }

            object IWorkspace.ActiveSmartPart
            {
                get { throw new NotSupportedException(); }
            }

            void IWorkspace.Activate(object smartPart)
            {
                throw new NotSupportedException();
            }

            void IWorkspace.ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
            {
                throw new NotSupportedException();
            }

            void IWorkspace.Close(object smartPart)
            {
                throw new NotSupportedException();
            }

            void IWorkspace.Hide(object smartPart)
            {
                throw new NotSupportedException();
            }

            void IWorkspace.Show(object smartPart)
            {
                throw new NotSupportedException();
            }

            void IWorkspace.Show(object smartPart, ISmartPartInfo smartPartInfo)
            {
                throw new NotSupportedException();
            }

            #endregion
        }
    }
}
