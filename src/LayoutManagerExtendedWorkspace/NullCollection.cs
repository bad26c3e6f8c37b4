using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.LayoutManagerExtendedWorkspace
{
    /// <summary>
    /// The menu collection that marks an element with no drop-down menu of its own yet.
    /// </summary>
    public class NullCollection : ObservableCollection<MenuItem>
    {
    }
}
