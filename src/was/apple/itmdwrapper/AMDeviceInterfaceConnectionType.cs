namespace was.apple.itmdwrapper
{
    /// <summary>
    /// How a device is connected.
    /// </summary>
    public enum AMDeviceInterfaceConnectionType
    {
        USB,
        Wireless
    }
}
