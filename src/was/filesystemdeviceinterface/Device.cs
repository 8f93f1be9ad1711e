using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security;
using System.Text;

namespace was.filesystemdeviceinterface
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Device : IComparable
    {
        private int _deviceNumber;

        /// <summary>
        /// Gets or sets the device number (PhysicalDisk#)
        /// </summary>
        private int DeviceNumber
        {
            get { return _deviceNumber; }
            set { _deviceNumber = value; }
        }

        private DeviceClass deviceClass;

        /// <summary>
        /// Gets the device type.
        /// </summary>
        /// <value>The device type.</value>
        [Browsable(false)]
        protected DeviceClass DeviceClass
        {
            get { return deviceClass; }
            private set { deviceClass = value; }
        }

        private readonly string _path;

        /// <summary>
        /// Gets or sets the device path.
        /// </summary>

        protected string Path
        {
            get { return _path; }
        }

        private DeviceCapabilities? _capabilities;

        private readonly Native.DeviceInfo _devInfo;

        private int DevInst
        {
            get { return _devInfo.dnDevInst; }
        }

        private string BusTypeGuid
        {
            get
            {
                // A null result is not cached and is queried again next time.
                if (_busTypeGuid == null)
                    _busTypeGuid = (string)DeviceClass.GetObjectProperty(_devInfo, Native.DevicePropertyKey.KeyLegacyBusTypeGuid);

                return _busTypeGuid;
            }
        }

        private DeviceCapabilities Capabilities
        {
            get
            {
                // The nullable field caches the value even when it is zero.
                if (_capabilities == null)
                    _capabilities = (DeviceCapabilities)DeviceClass.GetObjectProperty(_devInfo, Native.DevicePropertyKey.KeyDeviceCapabilities);

                return (DeviceCapabilities)_capabilities;
            }
        }

        // E.g. SCSI, USB
        private string _busTypeGuid;

        /// <summary>
        /// Gets a value indicating whether this <see cref="Device"/> is USB connected.
        /// </summary>
        /// <value><c>true</c> if it is; otherwise, <c>false</c>.</value>
        public virtual bool IsUsb
        {
            get
            {
                // True when this node or any ancestor sits on the USB bus.
                if (BusTypeGuid == Native.BusTypeGuidUsb)
                    return true;

                if (ParentDevice != null)
                    return ParentDevice.IsUsb;

                return false;
            }
        }

        private Device _parentDevice;
        private Device ParentDevice
        {
            get
            {
                if (_parentDevice != null)
                    return _parentDevice;

                int hParent = 0;

                // Zero is the success code. On failure the field stays null, so the lookup is
                // retried on every access.
                if (Native.CM_Get_Parent(out hParent, _devInfo.dnDevInst, 0) == 0)
                    _parentDevice = new Device(DeviceClass, DeviceClass.DevNode(hParent));

                return _parentDevice;
            }
        }

        private List<Device> _removableDevices;

        /// <summary>
        /// Gets a list of the removable devices whose device (parent) driver matches this device.
        /// </summary>
        public virtual List<Device> RemovableDevices
        {
            get
            {
                // The list is built once and cached, including when it is empty.
                if (_removableDevices != null)
                    return _removableDevices;

                _removableDevices = new List<Device>();

                // Only use the updated device 'eject' APIs for removable devices, e.g. USB
                // We don't want to remove devices such as an IDE drive!
                if ((Capabilities & (DeviceCapabilities.Removable | DeviceCapabilities.SurpriseRemovalOk)) != 0)
                {
                    _removableDevices.Add(this);
                    return _removableDevices;
                }

                // Walks up the device tree until an ancestor has one of those flags. If none does,
                // the list stays empty and Eject does nothing and returns null.
                if (ParentDevice != null)
                    _removableDevices.AddRange(ParentDevice.RemovableDevices);

                return _removableDevices;
            }
        }

        /// <summary>
        /// Ejects this instance.
        /// </summary>
        public string Eject(bool allowUi)
        {
            try
            {
                foreach (Device v in RemovableDevices)
                {
                    // With UI allowed, no veto buffer is passed and the result is ignored, so a
                    // refusal is never reported back and the method returns null.
                    if (allowUi)
                        Native.CM_Request_Device_Eject(v.DevInst, IntPtr.Zero, null, 0, 0);
                    else
                    {
                        var vetoNameBuffer = new StringBuilder(512);
                        Native.PNP_VETO_TYPE vetoType;

                        // Flag this device to be removed!
                        int cr = Native.CM_Request_Device_Eject(v.DevInst, out vetoType, vetoNameBuffer, vetoNameBuffer.Capacity, 0);
                        if (cr != 0)
                            throw new Win32Exception(cr);

                        // The first veto ends the loop, and the veto type's name is returned as
                        // the message.
                        if (vetoType != Native.PNP_VETO_TYPE.PNP_VetoTypeUnknown)
                            return vetoType.ToString();
                    }
                }
            }
            catch (Exception)
            {
                // Every failure, including the Win32Exception for a nonzero result code, becomes
                // this fixed text.
                return "Could not eject device";
            }

            // Null means every eject request went through, or there was nothing to eject.
            return null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Device"/> class.
        /// </summary>
        /// <param name="deviceClass">The device class.</param>
        /// <param name="devInfo">The info data that describes this device.</param>
        /// <param name="path">The path.</param>
        /// <param name="partitionNumber">The partition number.</param>
        internal Device(DeviceClass deviceClass, Native.DeviceInfo devInfo, string path = null, int partitionNumber = -1)
        {
            if (deviceClass == null)
                throw new Exception("DeviceClass");

            if (devInfo == null)
                throw new Exception("info");

            DeviceClass = deviceClass;

            _path = path;
            // The partition number is stored as the device number, and -1 is the default when none
            // is given.
            DeviceNumber = partitionNumber;

            _devInfo = devInfo;
        }

        #region IComparable Members

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>
        /// A 32-bit signed integer that indicates the relative order of the objects being compared.  The return value has the following meanings:
        /// </returns>
        public virtual int CompareTo(object obj)
        {
            Device di = obj as Device;

            // A null or non-Device argument throws rather than sorting first.
            if (di == null)
                throw new ArgumentException();

            return DeviceNumber.CompareTo(di.DeviceNumber);
        }

        #endregion
    }
}
