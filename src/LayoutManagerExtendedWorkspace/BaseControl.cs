/*
 * Declares an abstract WPF control that is also a non-generic IList, and registers ten attached
 * properties that describe how an element is presented in it: description, border brush and
 * thickness, close button, scrolling in each direction, a drop-down menu and its visibility,
 * background and icon. Each property takes its default from BaseControlConstants and has a static
 * Get/Set pair that works on a UIElement. Subclasses must supply the whole list, collection and
 * enumeration contract, because this class stores no elements itself.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.LayoutManagerExtendedWorkspace
{
    /// <summary>
    /// A control that holds a list of UI elements, and owns the presentational attached
    /// properties that its elements carry.
    /// </summary>
    public abstract class BaseControl : Control, IList
    {
        #region Attached Properties

        /// <summary>
        /// RegisterAttached with owner BaseControl lets any element carry this value, and it reads
        /// back as an empty string until set. Each registration below works the same way, with its
        /// default taken from BaseControlConstants.
        /// </summary>
        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.RegisterAttached(
                "Description", typeof(string), typeof(BaseControl),
                new PropertyMetadata(BaseControlConstants.DefaultDescription));

        // Not named BorderBrush / BorderThickness, so that Control's own properties stay unhidden.
        public static readonly DependencyProperty DockPaneBorderBrushProperty =
            DependencyProperty.RegisterAttached(
                "DockPaneBorderBrush", typeof(Brush), typeof(BaseControl),
                new PropertyMetadata(BaseControlConstants.DefaultDockPaneBorderBrush));

        public static readonly DependencyProperty DockPaneBorderThicknessProperty =
            DependencyProperty.RegisterAttached(
                "DockPaneBorderThickness", typeof(Thickness), typeof(BaseControl),
                new PropertyMetadata(BaseControlConstants.DefaultBorderThickness));

        public static readonly DependencyProperty IsCloseButtonVisibleProperty =
            DependencyProperty.RegisterAttached(
                "IsCloseButtonVisible", typeof(bool), typeof(BaseControl),
                new PropertyMetadata(BaseControlConstants.DefaultIsCloseButtonVisible));

        public static readonly DependencyProperty IsHorizontalScrollableProperty =
            DependencyProperty.RegisterAttached(
                "IsHorizontalScrollable", typeof(bool), typeof(BaseControl),
                new PropertyMetadata(BaseControlConstants.DefaultIsHorizontalScrollable));

        public static readonly DependencyProperty IsVerticalScrollableProperty =
            DependencyProperty.RegisterAttached(
                "IsVerticalScrollable", typeof(bool), typeof(BaseControl),
                new PropertyMetadata(BaseControlConstants.DefaultIsVerticalScrollable));

        /// <summary>
        /// The default is one collection object from BaseControlConstants, so every element with no
        /// value of its own returns that same instance from GetMenuDropDown.
        /// </summary>
        public static readonly DependencyProperty MenuDropDownProperty =
            DependencyProperty.RegisterAttached(
                "MenuDropDown", typeof(ObservableCollection<MenuItem>), typeof(BaseControl),
                new PropertyMetadata(BaseControlConstants.DefaultMenuDropDown));

        public static readonly DependencyProperty IsMenuDropDownVisibleProperty =
            DependencyProperty.RegisterAttached(
                "IsMenuDropDownVisible", typeof(bool), typeof(BaseControl),
                new PropertyMetadata(BaseControlConstants.DefaultIsMenuDropDownVisible));

        public static readonly DependencyProperty BackgroundBrushProperty =
            DependencyProperty.RegisterAttached(
                "BackgroundBrush", typeof(Brush), typeof(BaseControl),
                new PropertyMetadata(BaseControlConstants.DefaultBackgroundBrush));

        public static readonly DependencyProperty IconProperty =
            DependencyProperty.RegisterAttached(
                "Icon", typeof(ImageSource), typeof(BaseControl),
                new PropertyMetadata(BaseControlConstants.DefaultIcon));

        #endregion

        #region Attached Property Accessors

        /// <summary>
        /// Each accessor pair below reads or writes the attached value on the given element. A Get
        /// on an element that was never set returns the registered default, for example true from
        /// GetIsCloseButtonVisible.
        /// </summary>
        public static void SetDescription(UIElement element, string value)
        {
            element.SetValue(DescriptionProperty, value);
        }

        public static string GetDescription(UIElement element)
        {
            return (string) element.GetValue(DescriptionProperty);
        }

        /// <summary>
        /// Named SetBorderBrush, but it writes DockPaneBorderBrushProperty, so the element's own
        /// Control.BorderBrush is left as it was.
        /// </summary>
        public static void SetBorderBrush(UIElement element, Brush value)
        {
            element.SetValue(DockPaneBorderBrushProperty, value);
        }

        public static Brush GetBorderBrush(UIElement element)
        {
            return (Brush) element.GetValue(DockPaneBorderBrushProperty);
        }

        /// <summary>
        /// Likewise writes DockPaneBorderThicknessProperty; with no value set, GetBorderThickness
        /// returns a uniform thickness of 1.
        /// </summary>
        public static void SetBorderThickness(UIElement element, Thickness value)
        {
            element.SetValue(DockPaneBorderThicknessProperty, value);
        }

        public static Thickness GetBorderThickness(UIElement element)
        {
            return (Thickness) element.GetValue(DockPaneBorderThicknessProperty);
        }

        public static void SetIsCloseButtonVisible(UIElement element, bool value)
        {
            element.SetValue(IsCloseButtonVisibleProperty, value);
        }

        /// <summary>
        /// The cast unboxes the stored bool; the property is typed bool and has a bool default, so
        /// GetValue yields one.
        /// </summary>
        public static bool GetIsCloseButtonVisible(UIElement element)
        {
            return (bool) element.GetValue(IsCloseButtonVisibleProperty);
        }

        public static void SetIsHorizontalScrollable(UIElement element, bool value)
        {
            element.SetValue(IsHorizontalScrollableProperty, value);
        }

        public static bool GetIsHorizontalScrollable(UIElement element)
        {
            return (bool) element.GetValue(IsHorizontalScrollableProperty);
        }

        public static void SetIsVerticalScrollable(UIElement element, bool value)
        {
            element.SetValue(IsVerticalScrollableProperty, value);
        }

        public static bool GetIsVerticalScrollable(UIElement element)
        {
            return (bool) element.GetValue(IsVerticalScrollableProperty);
        }

        public static void SetMenuDropDown(UIElement element, ObservableCollection<MenuItem> value)
        {
            element.SetValue(MenuDropDownProperty, value);
        }

        /// <summary>
        /// Returns the element's own collection if one was set, else the shared default described
        /// at the registration.
        /// </summary>
        public static ObservableCollection<MenuItem> GetMenuDropDown(UIElement element)
        {
            return (ObservableCollection<MenuItem>) element.GetValue(MenuDropDownProperty);
        }

        public static void SetIsMenuDropDownVisible(UIElement element, bool value)
        {
            element.SetValue(IsMenuDropDownVisibleProperty, value);
        }

        public static bool GetIsMenuDropDownVisible(UIElement element)
        {
            return (bool) element.GetValue(IsMenuDropDownVisibleProperty);
        }

        public static void SetBackgroundBrush(UIElement element, Brush value)
        {
            element.SetValue(BackgroundBrushProperty, value);
        }

        public static Brush GetBackgroundBrush(UIElement element)
        {
            return (Brush) element.GetValue(BackgroundBrushProperty);
        }

        public static void SetIcon(UIElement element, ImageSource value)
        {
            element.SetValue(IconProperty, value);
        }

        /// <summary>
        /// Returns null unless an icon was set, since DefaultIcon is null.
        /// </summary>
        public static ImageSource GetIcon(UIElement element)
        {
            return (ImageSource) element.GetValue(IconProperty);
        }

        #endregion

        #region IList Members

        /// <summary>
        /// The list members are left to subclasses, which choose where the elements live and what
        /// the indexes mean.
        /// </summary>
        public abstract int Add(object value);

        public abstract void Clear();

        public abstract bool Contains(object value);

        public abstract int IndexOf(object value);

        public abstract void Insert(int index, object value);

        /// <summary>
        /// IsFixedSize and IsReadOnly let a subclass report whether Add, Insert and Remove are
        /// allowed on it.
        /// </summary>
        public abstract bool IsFixedSize { get; }

        public abstract bool IsReadOnly { get; }

        public abstract void Remove(object value);

        public abstract void RemoveAt(int index);

        public abstract object this[int index] { get; set; }

        #endregion

        #region ICollection Members

        /// <summary>
        /// Subclasses supply the ICollection contract too; IsSynchronized and SyncRoot state how,
        /// if at all, callers may lock the list.
        /// </summary>
        public abstract void CopyTo(Array array, int index);

        public abstract int Count { get; }

        public abstract bool IsSynchronized { get; }

        public abstract object SyncRoot { get; }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Enumeration is also up to the subclass, so a foreach over the control goes through its
        /// own GetEnumerator.
        /// </summary>
        public abstract IEnumerator GetEnumerator();

        #endregion
    }
}
