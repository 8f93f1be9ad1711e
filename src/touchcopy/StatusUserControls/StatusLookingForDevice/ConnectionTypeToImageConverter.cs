/*
 * Turns a device connection type into an image URI for a one-way WPF binding: USB picks one icon,
 * any other type picks a fallback icon.
 */
using was.apple.itmdwrapper;
using System;
using System.Windows.Data;

namespace touchcopy.StatusUserControls.StatusLookingForDevice
{
    sealed class ConnectionTypeToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string imageName = null;
            // The cast throws when value is not this enum type, for example null or a string.
            if ((AMDeviceInterfaceConnectionType)value == AMDeviceInterfaceConnectionType.USB)
                imageName = "USBIcon";

            if (imageName is null)
                imageName = "iTunesIcon";

            // For USB this builds "images/170/USBIcon.png", and the empty third argument adds
            // nothing.
            imageName = string.Format("images/{0}/{1}{2}.png", "170", "", imageName);
            return new Uri(imageName, UriKind.RelativeOrAbsolute);
        }
        /// <summary>
        /// Only one-way binding works, because converting back always throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
