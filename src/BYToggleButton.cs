/*
 * Declares a WPF toggle button whose look comes from dependency properties, so a style or template
 * can bind to them instead of hard-coding art. Each visual state (normal, focused, pressed,
 * disabled) has one whole image and a left, center and right image, each defaulting to its own
 * packaged resource. Each state also has an optional top image, a background brush, and a stretch
 * mode for each of the three slices. Field initializers register the image and stretch properties
 * when the type is first used. The static constructor then registers the rest and points the
 * control at a default style keyed by this class.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace GUI
{
    /// <summary>
    /// Adds no behavior of its own to ToggleButton: checked and unchecked handling is inherited,
    /// and only the properties below are new.
    /// </summary>
    public class BYToggleButton : ToggleButton
    {
        /// <summary>
        /// Declared without an initializer and assigned in the static constructor with no metadata,
        /// so its default value is null rather than an image.
        /// </summary>
        public static readonly DependencyProperty ImageOnNormalTopProperty;

        public static readonly DependencyProperty ImageOnFocusedTopProperty;

        public static readonly DependencyProperty ImageOnPressedTopProperty;

        public static readonly DependencyProperty ImageOnDisbaleTopProperty;

        /// <summary>
        /// The default BitmapImage is built once, when the type initializes, and that one object is
        /// the default for every instance that never sets this property. Setting the property on
        /// one button replaces the value for that button only.
        /// </summary>
        public static readonly DependencyProperty ImageNormalProperty =
            DependencyProperty.Register("ImageNormal", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_px_n.png"))));

        /// <summary>
        /// The left, center and right images for a state form a set that a template can lay side by
        /// side. This lets a button grow wider without distorting its ends. Each of them defaults
        /// to a different resource file.
        /// </summary>
        public static readonly DependencyProperty ImageNormalLeftProperty =
            DependencyProperty.Register("ImageNormalLeft", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_l_n.png"))));

        public static readonly DependencyProperty ImageNormalCenterProperty =
            DependencyProperty.Register("ImageNormalCenter", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_c_n.png"))));

        public static readonly DependencyProperty ImageNormalRightProperty =
            DependencyProperty.Register("ImageNormalRight", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_r_n.png"))));

        /// <summary>
        /// Same pattern as the normal group, with four separate default resources for the focused
        /// state.
        /// </summary>
        public static readonly DependencyProperty ImageFocusedProperty =
            DependencyProperty.Register("ImageFocused", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_px_m.png"))));

        public static readonly DependencyProperty ImageFocusedLeftProperty =
            DependencyProperty.Register("ImageFocusedLeft", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_l_m.png"))));

        public static readonly DependencyProperty ImageFocusedCenterProperty =
            DependencyProperty.Register("ImageFocusedCenter", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_c_m.png"))));

        public static readonly DependencyProperty ImageFocusedRightProperty =
            DependencyProperty.Register("ImageFocusedRight", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_r_m.png"))));

        /// <summary>
        /// Same pattern again for the pressed state. Each default is its own BitmapImage object,
        /// separate from the normal and focused defaults.
        /// </summary>
        public static readonly DependencyProperty ImagePressedProperty =
            DependencyProperty.Register("ImagePressed", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_px_c.png"))));

        public static readonly DependencyProperty ImagePressedLeftProperty =
            DependencyProperty.Register("ImagePressedLeft", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_l_c.png"))));

        public static readonly DependencyProperty ImagePressedCenterProperty =
            DependencyProperty.Register("ImagePressedCenter", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_c_c.png"))));

        public static readonly DependencyProperty ImagePressedRightProperty =
            DependencyProperty.Register("ImagePressedRight", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_r_c.png"))));

        /// <summary>
        /// Disabled group, following the same per-slice layout and per-property default images as
        /// the three groups above.
        /// </summary>
        public static readonly DependencyProperty ImageDisabledProperty =
            DependencyProperty.Register("ImageDisabled", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_px_d.png"))));

        public static readonly DependencyProperty ImageDisabledLeftProperty =
            DependencyProperty.Register("ImageDisabledLeft", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_l_d.png"))));

        public static readonly DependencyProperty ImageDisabledCenterProperty =
            DependencyProperty.Register("ImageDisabledCenter", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_c_d.png"))));

        public static readonly DependencyProperty ImageDisabledRightProperty =
            DependencyProperty.Register("ImageDisabledRight", typeof(ImageSource), typeof(BYToggleButton), 
            new PropertyMetadata(new BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_o_r_d.png"))));


        /// <summary>
        /// Returns null until a caller or style sets a value, because the top properties have no
        /// default.
        /// </summary>
        public ImageSource ImageOnNormalTop
        {
            get
            {
                // The property type is ImageSource, so SetValue already rejects other types and
                // this cast yields null only when the stored value is null.
                return GetValue(ImageOnNormalTopProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageOnNormalTopProperty, value);
            }
        }
        public ImageSource ImageOnFocusedTop
        {
            get
            {
                return GetValue(ImageOnFocusedTopProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageOnFocusedTopProperty, value);
            }
        }
        public ImageSource ImageOnPressedTop
        {
            get
            {
                return GetValue(ImageOnPressedTopProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageOnPressedTopProperty, value);
            }
        }
        public ImageSource ImageOnDisbaleTop
        {
            get
            {
                return GetValue(ImageOnDisbaleTopProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageOnDisbaleTopProperty, value);
            }
        }
        /// <summary>
        /// Unlike the top images, this getter returns the shared default resource image when
        /// nothing has been set.
        /// </summary>
        public ImageSource ImageNormal
        {
            get
            {
                return GetValue(ImageNormalProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageNormalProperty, value);
            }
        }
        public ImageSource ImageNormalLeft
        {
            get
            {
                return GetValue(ImageNormalLeftProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageNormalLeftProperty, value);
            }
        }
        public ImageSource ImageNormalCenter
        {
            get
            {
                return GetValue(ImageNormalCenterProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageNormalCenterProperty, value);
            }
        }
        public ImageSource ImageNormalRight
        {
            get
            {
                return GetValue(ImageNormalRightProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageNormalRightProperty, value);
            }
        }

        public ImageSource ImageFocused
        {
            get
            {
                return GetValue(ImageFocusedProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageFocusedProperty, value);
            }
        }
        public ImageSource ImageFocusedLeft
        {
            get
            {
                return GetValue(ImageFocusedLeftProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageFocusedLeftProperty, value);
            }
        }
        public ImageSource ImageFocusedCenter
        {
            get
            {
                return GetValue(ImageFocusedCenterProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageFocusedCenterProperty, value);
            }
        }
        public ImageSource ImageFocusedRight
        {
            get
            {
                return GetValue(ImageFocusedRightProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageFocusedRightProperty, value);
            }
        }

        public ImageSource ImagePressed
        {
            get
            {
                return GetValue(ImagePressedProperty) as ImageSource;
            }
            set
            {
                SetValue(ImagePressedProperty, value);
            }
        }
        public ImageSource ImagePressedLeft
        {
            get
            {
                return GetValue(ImagePressedLeftProperty) as ImageSource;
            }
            set
            {
                SetValue(ImagePressedLeftProperty, value);
            }
        }
        public ImageSource ImagePressedCenter
        {
            get
            {
                return GetValue(ImagePressedCenterProperty) as ImageSource;
            }
            set
            {
                SetValue(ImagePressedCenterProperty, value);
            }
        }
        public ImageSource ImagePressedRight
        {
            get
            {
                return GetValue(ImagePressedRightProperty) as ImageSource;
            }
            set
            {
                SetValue(ImagePressedRightProperty, value);
            }
        }

        public ImageSource ImageDisabled
        {
            get
            {
                return GetValue(ImageDisabledProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageDisabledProperty, value);
            }
        }
        public ImageSource ImageDisabledLeft
        {
            get
            {
                return GetValue(ImageDisabledLeftProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageDisabledLeftProperty, value);
            }
        }
        public ImageSource ImageDisabledCenter
        {
            get
            {
                return GetValue(ImageDisabledCenterProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageDisabledCenterProperty, value);
            }
        }
        public ImageSource ImageDisabledRight
        {
            get
            {
                return GetValue(ImageDisabledRightProperty) as ImageSource;
            }
            set
            {
                SetValue(ImageDisabledRightProperty, value);
            }
        }

        /// <summary>
        /// The four brush properties are assigned in the static constructor rather than inline,
        /// because each default takes several statements to build: parse, freeze, then register.
        /// </summary>
        public static readonly DependencyProperty ColorNormalProperty;

        public static readonly DependencyProperty ColorFocusedProperty;

        public static readonly DependencyProperty ColorPressedProperty;

        public static readonly DependencyProperty ColorDisabledProperty;


        /// <summary>
        /// C# runs static field initializers before this body, so the image and stretch properties
        /// are already registered by the time it starts. Registering a name that is already
        /// registered for this owner type throws, so each name here must stay unique within the
        /// class.
        /// </summary>
        static BYToggleButton()
        {
            // The top images have no default: a button shows one only when it sets its own.
            ImageOnNormalTopProperty = DependencyProperty.Register("ImageOnNormalTop", typeof(ImageSource), typeof(BYToggleButton));
            ImageOnFocusedTopProperty = DependencyProperty.Register("ImageOnFocusedTop", typeof(ImageSource), typeof(BYToggleButton));
            ImageOnPressedTopProperty = DependencyProperty.Register("ImageOnPressedTop", typeof(ImageSource), typeof(BYToggleButton));
            ImageOnDisbaleTopProperty = DependencyProperty.Register("ImageOnDisbaleTop", typeof(ImageSource), typeof(BYToggleButton));

            // A single BrushConverter parses all four defaults. The leading FF in each string is
            // the alpha byte, so every default brush is fully opaque.
            var converter = new System.Windows.Media.BrushConverter();
            var ColorNormal = (System.Windows.Media.Brush)converter.ConvertFrom("#FFF0F0F0");
            // The parsed brush becomes the one shared default for every instance. Freezing it
            // makes it read-only, so code changing the default brush on one button cannot alter it
            // for all the others.
            ColorNormal.Freeze();

            // The registered type is Brush, so any Brush subclass can be set later, not only the
            // solid color brush the converter produces here.
            ColorNormalProperty = DependencyProperty.Register("ColorNormal", typeof(Brush), typeof(BYToggleButton), new UIPropertyMetadata(ColorNormal));


            var ColorFocused = (System.Windows.Media.Brush)converter.ConvertFrom("#FFFFFFFF");
            ColorFocused.Freeze();

            ColorFocusedProperty = DependencyProperty.Register("ColorFocused", typeof(Brush), typeof(BYToggleButton), new UIPropertyMetadata(ColorFocused));

            var ColorPressed = (System.Windows.Media.Brush)converter.ConvertFrom("#FFB4B4B4");
            ColorPressed.Freeze();

            ColorPressedProperty = DependencyProperty.Register("ColorPressed", typeof(Brush), typeof(BYToggleButton), new UIPropertyMetadata(ColorPressed));

            var ColorDisabled = (System.Windows.Media.Brush)converter.ConvertFrom("#FF646464");
            ColorDisabled.Freeze();

            ColorDisabledProperty = DependencyProperty.Register("ColorDisabled", typeof(Brush), typeof(BYToggleButton), new UIPropertyMetadata(ColorDisabled));

            // Makes WPF look up the default style by this class's type instead of ToggleButton's.
            // Without this override, the base toggle button style would apply and none of these
            // properties would be drawn.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BYToggleButton), new FrameworkPropertyMetadata(typeof(BYToggleButton)));
        }

        //#F0F0F0 -ColorNormal, #FFF -ColorFocused, #B4B4B4 -ColorPressed, #646464 -ColorDisabled

        public Brush ColorNormal
        {
            // A direct cast is used here. It works on a null value and returns the frozen default
            // brush when nothing has been set.
            get { return (Brush)GetValue(ColorNormalProperty); }
            set { SetValue(ColorNormalProperty, value); }
        }

        public Brush ColorFocused
        {
            get { return (Brush)GetValue(ColorFocusedProperty); }
            set { SetValue(ColorFocusedProperty, value); }
        }

        public Brush ColorPressed
        {
            get { return (Brush)GetValue(ColorPressedProperty); }
            set { SetValue(ColorPressedProperty, value); }
        }

        public Brush ColorDisabled
        {
            get { return (Brush)GetValue(ColorDisabledProperty); }
            set { SetValue(ColorDisabledProperty, value); }
        }

        /// <summary>
        /// Fill stretches the left slice to its slot without keeping its aspect ratio, which suits
        /// a thin end piece that must match the button's height.
        /// </summary>
        public static readonly DependencyProperty LeftStretchProperty =
            DependencyProperty.Register("LeftStretch", typeof(Stretch),
            typeof(BYToggleButton), new UIPropertyMetadata(Stretch.Fill));

        /// <summary>
        /// Plain wrapper over LeftStretchProperty. A value set here applies to the left slice of
        /// every state, not to one state only.
        /// </summary>
        public Stretch LeftStretch
        {
            get { return (Stretch)GetValue(LeftStretchProperty); }
            set { SetValue(LeftStretchProperty, value); }
        }


        /// <summary>
        /// The right slice defaults to Fill as well, so both ends behave alike unless one is
        /// changed.
        /// </summary>
        public static readonly DependencyProperty RightStretchProperty =
            DependencyProperty.Register("RightStretch", typeof(Stretch),
            typeof(BYToggleButton), new UIPropertyMetadata(Stretch.Fill));

        /// <summary>
        /// UniformToFill keeps the center image's aspect ratio and fills its slot completely,
        /// cropping whatever overflows. The two end slices instead distort to fit.
        /// </summary>
        public static readonly DependencyProperty CenterStretchProperty =
            DependencyProperty.Register("CenterStretch", typeof(Stretch),
            typeof(BYToggleButton), new UIPropertyMetadata(Stretch.UniformToFill));

        public Stretch RightStretch
        {
            get { return (Stretch)GetValue(RightStretchProperty); }
            set { SetValue(RightStretchProperty, value); }
        }
        /// <summary>
        /// One setting covers the center slice of all four states, so switching states never
        /// changes how the middle is scaled.
        /// </summary>
        public Stretch CenterStretch
        {
            get { return (Stretch)GetValue(CenterStretchProperty); }
            set { SetValue(CenterStretchProperty, value); }
        }


        public static readonly DependencyProperty CenterImageWidthProperty;


        public static readonly DependencyProperty CenterImageHeightProperty;


        public static readonly DependencyProperty ButtonStyleProperty;


    }
}
