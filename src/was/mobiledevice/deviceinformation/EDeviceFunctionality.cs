namespace was.mobiledevice.deviceinformation
{
    /// <summary>
    /// The functionality of the device that a feature uses.
    /// </summary>
    public enum EDeviceFunctionality
    {
    }
}
