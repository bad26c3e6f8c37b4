/*
 * Draws a translucent, splitter-sized rectangle over a DockPaneSplitter as a preview of where it
 * is being dragged.
 */
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using System.Windows.Documents;

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace
{
    public class DockPaneSplitterAdorner : Adorner
    {
        internal DockPaneSplitterAdorner(DockPaneSplitter adornedElement)
            : base(adornedElement)
        {
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // The constructor accepts only a DockPaneSplitter, so this cast has a splitter to work
            // with.
            var splitter = AdornedElement as DockPaneSplitter;

            drawingContext.PushOpacity(DockPaneWorkspaceConstants.DockPaneSplitterAdornerOpacity);
            // The rectangle is shifted by the drag so far: a HorizontalChange of 30 draws the
            // preview 30 units right of the splitter.
            var offset = new Point(splitter.HorizontalChange, splitter.VerticalChange);
            var size = new Size(splitter.ActualWidth, splitter.ActualHeight);
            var rect = new Rect(offset, size);
            drawingContext.DrawRectangle(splitter.PreviewBackgroundBrush, null, rect);

        }

    }
}
