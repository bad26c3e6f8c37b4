/*
 * A WPF control that draws a dock pane's title-bar buttons through its theme style and turns two
 * routed commands into changes on the owning pane's layout. The internal constructor stores the
 * parent pane and binds CloseCommand and AutoHideCommand to handlers. MenuCommand is declared but
 * not bound in this class. Close removes the pane's content from its layout, and auto-hide
 * switches that content between Normal and AutoHide display modes. The dependency properties hold
 * sizes, icons and per-button hover and pressed flags that a template can bind to.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace
{
    /// <summary>
    /// It contains the <see cref="DockPane"/>'s buttons.
    /// </summary>
    public class DockPaneHeader : Control
    {
        /// <summary>
        /// Static, so every header shares these command objects. Because they are routed commands,
        /// an element inside the header's template that raises one bubbles it up to the
        /// CommandBindings added in the constructor, where it is handled for this header's own
        /// pane.
        /// </summary>
        public static RoutedCommand CloseCommand = new RoutedCommand("CloseCommand", typeof(DockPaneHeader));
        public static RoutedCommand MenuCommand = new RoutedCommand("MenuCommand", typeof(DockPaneHeader));
        public static RoutedCommand AutoHideCommand = new RoutedCommand("AutoHideCommand", typeof(DockPaneHeader));

        /// <summary>
        /// These properties are registered without metadata, so each starts at its type's default
        /// until a style, binding or caller sets it. That means a zero corner radius, zero
        /// thickness, zero size, a null image and false flags.
        /// </summary>
        public static readonly DependencyProperty BorderCornerRadiusProperty =
            DependencyProperty.Register(
                "BorderCornerRadius",
                typeof(CornerRadius),
                typeof(DockPaneHeader));

        public static readonly DependencyProperty BorderPaddingProperty =
            DependencyProperty.Register(
                "BorderPadding",
                typeof(Thickness),
                typeof(DockPaneHeader));

        public static readonly DependencyProperty IconSizeProperty =
            DependencyProperty.Register(
                "IconSize",
                typeof(double),
                typeof(DockPaneHeader));

        public static readonly DependencyProperty ButtonIconSizeProperty =
            DependencyProperty.Register(
                "ButtonIconSize",
                typeof(double),
                typeof(DockPaneHeader));

        public static readonly DependencyProperty ButtonMarginProperty =
            DependencyProperty.Register(
                "ButtonMargin",
                typeof(Thickness),
                typeof(DockPaneHeader));

        public static readonly DependencyProperty CloseIconProperty =
            DependencyProperty.Register(
                "CloseIcon",
                typeof(ImageSource),
                typeof(DockPaneHeader));

        public static readonly DependencyProperty PinIconProperty =
            DependencyProperty.Register(
                "PinIcon",
                typeof(ImageSource),
                typeof(DockPaneHeader));

        public static readonly DependencyProperty DropDownMenuIconProperty =
            DependencyProperty.Register(
                "DropDownMenuIcon",
                typeof(ImageSource),
                typeof(DockPaneHeader));

        /// <summary>
        /// Nothing in this class writes the six hover and pressed flags. They only carry whatever
        /// values callers or bindings give them, for templates and triggers to read.
        /// </summary>
        public static readonly DependencyProperty IsCloseButtonMouseOverProperty =
            DependencyProperty.Register(
                "IsCloseButtonMouseOver",
                typeof(bool),
                typeof(DockPaneHeader));

        public static readonly DependencyProperty IsCloseButtonPressedProperty =
            DependencyProperty.Register(
                "IsCloseButtonPressed",
                typeof(bool),
                typeof(DockPaneHeader));

        public static readonly DependencyProperty IsPinButtonMouseOverProperty =
            DependencyProperty.Register(
                "IsPinButtonMouseOver",
                typeof(bool),
                typeof(DockPaneHeader));

        public static readonly DependencyProperty IsPinButtonPressedProperty =
            DependencyProperty.Register(
                "IsPinButtonPressed",
                typeof(bool),
                typeof(DockPaneHeader));

        public static readonly DependencyProperty IsDropDownMenuMouseOverProperty =
            DependencyProperty.Register(
                "IsDropDownMenuMouseOver",
                typeof(bool),
                typeof(DockPaneHeader));

        public static readonly DependencyProperty IsDropDownMenuPressedProperty =
            DependencyProperty.Register(
                "IsDropDownMenuPressed",
                typeof(bool),
                typeof(DockPaneHeader));

        /// <summary>
        /// Set once by the constructor and never changed. Both command handlers dereference it, so
        /// a header built with a null parent fails the first time Close or AutoHide runs.
        /// </summary>
        private DockPane dockPane;

        /// <summary>
        /// Icon's width and height.
        /// </summary>
        public double IconSize
        {
            get
            {
                return (double)GetValue(IconSizeProperty);
            }
            set
            {
                SetValue(IconSizeProperty, value);
            }
        }

        /// <summary>
        /// Buttons icon's width and height.
        /// </summary>
        public double ButtonIconSize
        {
            get
            {
                return (double)GetValue(ButtonIconSizeProperty);
            }
            set
            {
                SetValue(ButtonIconSizeProperty, value);
            }
        }

        /// <summary>
        /// Margin between the buttons and the border.
        /// </summary>
        public Thickness ButtonMargin
        {
            get
            {
                return (Thickness)GetValue(ButtonMarginProperty);
            }
            set
            {
                SetValue(ButtonMarginProperty, value);
            }
        }

        /// <summary>
        /// Close button's icon.
        /// </summary>
        public ImageSource CloseIcon
        {
            get
            {
                return (ImageSource)GetValue(CloseIconProperty);
            }
            set
            {
                SetValue(CloseIconProperty, value);
            }
        }

        /// <summary>
        /// Pin state icon.
        /// </summary>
        public ImageSource PinIcon
        {
            get
            {
                return (ImageSource)GetValue(PinIconProperty);
            }
            set
            {
                SetValue(PinIconProperty, value);
            }
        }

        /// <summary>
        /// Drop down menu button's icon.
        /// </summary>
        public ImageSource DropDownMenuIcon
        {
            get
            {
                return (ImageSource)GetValue(DropDownMenuIconProperty);
            }
            set
            {
                SetValue(DropDownMenuIconProperty, value);
            }
        }

        /// <summary>
        /// Flag to determine when the DockPaneHeader's close button is being selected by the mouse.
        /// </summary>
        public bool IsCloseButtonMouseOver
        {
            get
            {
                return (bool)GetValue(IsCloseButtonMouseOverProperty);
            }
            set
            {
                SetValue(IsCloseButtonMouseOverProperty, value);
            }
        }

        /// <summary>
        /// Flag to determine when the DockPaneHeader's close button is being pressed by the mouse.
        /// </summary>
        public bool IsCloseButtonPressed
        {
            get
            {
                return (bool)GetValue(IsCloseButtonPressedProperty);
            }
            set
            {
                SetValue(IsCloseButtonPressedProperty, value);
            }
        }

        /// <summary>
        /// Flag to determine when the DockPaneHeader's pin button is being selected by the mouse.
        /// </summary>
        public bool IsPinButtonMouseOver
        {
            get
            {
                return (bool)GetValue(IsPinButtonMouseOverProperty);
            }
            set
            {
                SetValue(IsPinButtonMouseOverProperty, value);
            }
        }

        /// <summary>
        /// Flag to determine when the DockPaneHeader's pin button is being pressed by the mouse.
        /// </summary>
        public bool IsPinButtonPressed
        {
            get
            {
                return (bool)GetValue(IsPinButtonPressedProperty);
            }
            set
            {
                SetValue(IsPinButtonPressedProperty, value);
            }
        }

        /// <summary>
        /// Flag to determine when the DockPaneHeader's drop down menu is being selected by the mouse.
        /// </summary>
        public bool IsDropDownMenuMouseOver
        {
            get
            {
                return (bool)GetValue(IsDropDownMenuMouseOverProperty);
            }
            set
            {
                SetValue(IsDropDownMenuMouseOverProperty, value);
            }
        }

        /// <summary>
        /// Flag to determine when the DockPaneHeader's drop down menu is being pressed by the mouse.
        /// </summary>
        public bool IsDropDownMenuPressed
        {
            get
            {
                return (bool)GetValue(IsDropDownMenuPressedProperty);
            }
            set
            {
                SetValue(IsDropDownMenuPressedProperty, value);
            }
        }

        /// <summary>
        /// Overriding the default style key makes WPF look up a theme style keyed by
        /// DockPaneHeader. Without it the control would fall back to the base Control style and
        /// render no template, so no buttons would appear.
        /// </summary>
        static DockPaneHeader()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(DockPaneHeader),
                new FrameworkPropertyMetadata(typeof(DockPaneHeader)));
        }

        /// <summary>
        /// The bindings go on this element's CommandBindings, so only commands raised inside this
        /// header, or targeted at it, reach these handlers. Other headers sharing the same static
        /// commands each handle their own pane.
        /// </summary>
        internal DockPaneHeader(DockPane parent)
        {
            this.dockPane = parent;
            CommandBinding commandBind = new CommandBinding(CloseCommand, CloseCommandExecuted);
            CommandBindings.Add(commandBind);
            CommandBinding commandBind2 = new CommandBinding(AutoHideCommand, AutoHideCommandExecuted);
            CommandBindings.Add(commandBind2);
        }

        /// <summary>
        /// The parent <see cref="DockPane"/>.
        /// </summary>
        public DockPane DockPane
        {
            get { return dockPane; }
        }

        /// <summary>
        /// Corner for border.
        /// </summary>
        public CornerRadius BorderCornerRadius
        {
            get { return (CornerRadius)GetValue(BorderCornerRadiusProperty); }
            set { SetValue(BorderCornerRadiusProperty, value); }
        }

        /// <summary>
        /// Border's padding.
        /// </summary>
        public Thickness BorderPadding
        {
            get { return (Thickness)GetValue(BorderPaddingProperty); }
            set { SetValue(BorderPaddingProperty, value); }
        }

        /// <summary>
        /// Passes the pane's Content, not the pane itself, to the layout's Remove. Any cleanup of
        /// the pane after that is left to the layout.
        /// </summary>
        private void CloseCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            dockPane.DockPaneLayout.Remove(dockPane.Content);
        }

        /// <summary>
        /// A two-way toggle: only Normal goes to AutoHide, and every other mode, AutoHide included,
        /// goes back to Normal. Content must be a UIElement, because the cast throws
        /// InvalidCastException otherwise.
        /// </summary>
        private void AutoHideCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if ((DockPaneLayout.GetDisplayMode((UIElement)dockPane.Content) == DisplayMode.Normal))
            {
                DockPaneLayout.SetDisplayMode((UIElement)dockPane.Content, DisplayMode.AutoHide);
            }
            else
            {
                DockPaneLayout.SetDisplayMode((UIElement)dockPane.Content, DisplayMode.Normal);
            }
        }
    }
}
