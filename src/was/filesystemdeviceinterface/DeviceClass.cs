using System;

namespace was.filesystemdeviceinterface
{
    /// <summary>
    /// Reads the devices of the Configuration Manager's device tree.
    /// </summary>
    public class DeviceClass
    {
        /// <summary>
        /// Gets a device property: a GUID as its "{...}" string, any other value as an int, or null when it
        /// cannot be read.
        /// </summary>
        internal object GetObjectProperty(Native.DeviceInfo devInfo, Native.DevicePropertyKey propertyKey)
        {
            var buffer = new byte[16];
            int size = buffer.Length;
            uint propertyType;

            if (Native.CM_Get_DevNode_Property(devInfo.dnDevInst, ref propertyKey, out propertyType, buffer, ref size, 0) != 0)
                return null;

            if (propertyType == Native.DEVPROP_TYPE_GUID)
                return new Guid(buffer).ToString("B");

            return BitConverter.ToInt32(buffer, 0);
        }

        internal Native.DeviceInfo DevNode(int devInst)
        {
            return new Native.DeviceInfo { dnDevInst = devInst };
        }
    }
}
