/*
 * Converts a bool binding value to Visible or Collapsed. The converter parameter names a
 * ParameterState that picks direct or inverted mapping, and any failure yields Visible.
 */
namespace GUI {
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class Bool2Visibility : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            try {
                bool bConverted = true;

                if(targetType != typeof(Visibility)) {
                    return null;
                }

                // A null value throws on GetType, and the catch below turns that into Visible.
                if(value.GetType() != typeof(bool)) {
                    return null;
                }

                // The parameter must be a string holding a ParameterState name; null or an unknown
                // name throws into the catch. Example: true with FORWARD gives Visible, and true
                // with any other state gives Collapsed.
                ParameterState eState = (ParameterState) Enum.Parse(typeof(ParameterState), (string) parameter);
                if(eState == ParameterState.FORWARD) {
                    bConverted = (bool) value;
                } else {
                    bConverted = !((bool) value);
                }

                return bConverted ? Visibility.Visible : Visibility.Collapsed;

            } catch(Exception) { //ignore exception
            }
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return null;
        }
    }
}
