using System.Windows.Media.Imaging;

namespace was.mobledevice.deviceinformation
{
    /// <summary>
    /// The information of a connected device.
    /// </summary>
    public interface IDeviceInformation
    {
        BitmapSource DeviceImage();

        string DeviceName();
    }
}
