/*
 * Supplies the default for each BaseControl attached property. The property metadata reads these
 * fields once, when BaseControl registers its properties, so each default object is a single
 * instance shared by every element that has no value of its own.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.LayoutManagerExtendedWorkspace
{
    /// <summary>
    /// Default values of the <see cref="BaseControl"/> attached properties.
    /// </summary>
    public class BaseControlConstants
    {
        public static readonly string DefaultDescription = string.Empty;
        public static readonly Thickness DefaultBorderThickness = new Thickness(1);
        public static readonly Brush DefaultBackgroundBrush = SystemColors.WindowBrush;
        public static readonly ImageSource DefaultIcon = null;
        /// <summary>
        /// Alpha 255 makes the default border colour fully opaque.
        /// </summary>
        public static readonly Brush DefaultDockPaneBorderBrush = new SolidColorBrush { Color = Color.FromArgb(255, 101, 147, 207) };
        public static readonly ObservableCollection<MenuItem> DefaultMenuDropDown = new NullCollection();
        public static readonly bool DefaultIsMenuDropDownVisible = false;
        /// <summary>
        /// Both scroll directions default to on, while the drop-down menu defaults to hidden.
        /// </summary>
        public static readonly bool DefaultIsHorizontalScrollable = true;
        public static readonly bool DefaultIsVerticalScrollable = true;
        public static readonly bool DefaultIsCloseButtonVisible = true;
    }
}
