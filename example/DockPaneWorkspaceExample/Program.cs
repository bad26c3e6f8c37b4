/*
 * Builds a dock-pane workspace and gives it a WorkItem, then shows four text views: one each in
 * the left, right, bottom and fill regions, each with its own DockSmartPartInfo settings. The
 * workspace then becomes the content of the only window of a WPF application, and Run blocks until
 * that window closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.CompositeUI;
using Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace;
using Workspace = Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace.DockPaneWorkspace;

namespace DockPaneWorkspaceExample
{
    /// <summary>
    /// Plays the host's part: creates the workspace, hands it a WorkItem as CAB's injection would,
    /// shows four views and runs a window that holds the workspace. WPF: runs on Windows only.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WPF needs a single-threaded apartment; without this attribute, creating the Application
        /// or the Window throws.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Workspace workspace = new Workspace();
            workspace.WorkItem = new WorkItem();

            workspace.Show(CreateView("Explorer"),
                           new DockSmartPartInfo { Title = "Explorer", DockRegion = DockRegion.Left, DockPaneWidth = 200 });
            workspace.Show(CreateView("Properties"),
                           new DockSmartPartInfo { Title = "Properties", DockRegion = DockRegion.Right, IsCloseButtonVisible = false });
            workspace.Show(CreateView("Output"),
                           new DockSmartPartInfo
                           {
                               Title = "Output", DockRegion = DockRegion.Bottom, DisplayMode = DisplayMode.AutoHide,
                               AutoHideHeight = 150
                           });
            workspace.Show(CreateView("Document"),
                           new DockSmartPartInfo { Title = "Document", DockRegion = DockRegion.Fill });

            // All four views are in place before the workspace enters the window, so it first
            // appears with its full layout.
            new Application().Run(new Window
                                  {
                                      Title = "DockPaneWorkspace example", Width = 800, Height = 600,
                                      Content = workspace
                                  });
        }

        private static UIElement CreateView(string text)
        {
            // A plain TextBlock stands for each view, and the 8-unit margin keeps its text off the
            // pane's edges.
            return new TextBlock { Text = text, Margin = new Thickness(8) };
        }
    }
}
