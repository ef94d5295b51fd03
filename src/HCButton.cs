/*
 * Declares a WPF button whose four visual states each take an image and a background brush from
 * dependency properties. A style or template keyed by this class can bind to them. The images
 * default to packaged resources, and every brush defaults to white. The static constructor only
 * redirects the default style lookup. Aside from those properties, clicking and enabled-state
 * behavior come unchanged from Button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GUI
{
    public class HCButton : Button
    {
        /// <summary>
        /// Field initializers below run before this body, but none of them depend on it, so their
        /// order has no effect.
        /// </summary>
        static HCButton()
        {
            // Points WPF at a style keyed by HCButton instead of Button's own. Without it, the
            // base button template would be used and the image and color properties would never be
            // shown.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HCButton), new FrameworkPropertyMetadata(typeof(HCButton)));
        }

        /// <summary>
        /// The BitmapImage is created once at type initialization and is the default for every
        /// HCButton that does not set its own image.
        /// </summary>
        public static readonly DependencyProperty ImageNormalProperty =
            DependencyProperty.Register("ImageNormal", typeof(ImageSource), typeof(HCButton),
            new PropertyMetadata(new System.Windows.Media.Imaging.BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_closed_n.png"))));

        public static readonly DependencyProperty ImageFocusedProperty =
            DependencyProperty.Register("ImageFocused", typeof(ImageSource), typeof(HCButton),
            new PropertyMetadata(new System.Windows.Media.Imaging.BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_closed_m.png"))));

        public static readonly DependencyProperty ImagePressedProperty =
            DependencyProperty.Register("ImagePressed", typeof(ImageSource), typeof(HCButton),
            new PropertyMetadata(new System.Windows.Media.Imaging.BitmapImage(new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_closed_c.png"))));

        public static readonly DependencyProperty ImageDisabledProperty =
            DependencyProperty.Register("ImageDisabled", typeof(ImageSource), typeof(HCButton),
            new PropertyMetadata(new System.Windows.Media.Imaging.BitmapImage( new System.Uri("pack://application:,,,/GUI;component/RESOURCE/Image/btn_closed_d.png"))));
        /// <summary>
        /// The property type restricts stored values to ImageSource, so the cast returns null only
        /// when a caller explicitly stores null.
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

        /// <summary>
        /// All four brushes default to the same predefined Brushes.White object. Library brushes
        /// are already frozen, so no Freeze step is needed here, unlike the parsed brushes in the
        /// toggle button.
        /// </summary>
        public static readonly DependencyProperty ColorNormalProperty =
            DependencyProperty.Register("ColorNormal", typeof(Brush), typeof(HCButton), new UIPropertyMetadata(Brushes.White));

        public static readonly DependencyProperty ColorFocusedProperty =
            DependencyProperty.Register("ColorFocused", typeof(Brush), typeof(HCButton), new UIPropertyMetadata(Brushes.White));

        public static readonly DependencyProperty ColorPressedProperty =
            DependencyProperty.Register("ColorPressed", typeof(Brush), typeof(HCButton), new UIPropertyMetadata(Brushes.White));

        public static readonly DependencyProperty ColorDisabledProperty =
            DependencyProperty.Register("ColorDisabled", typeof(Brush), typeof(HCButton), new UIPropertyMetadata(Brushes.White));

        /// <summary>
        /// The cast passes a null value through unchanged. When nothing has been set, the shared
        /// white brush is returned.
        /// </summary>
        public Brush ColorNormal
        {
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
    }


}
