using was.mobledevice.deviceinformation;

namespace touchcopy
{
    public static class MyGlobal
    {
        /// <summary>
        /// Set by the host program to the information of the connected device, or null when none is connected.
        /// </summary>
        public static IDeviceInformation ConnectedDeviceInformation;

        public static IDeviceInformation DeviceInformation()
        {
            return ConnectedDeviceInformation;
        }
    }
}
