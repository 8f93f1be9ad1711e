using System;
using System.IO;
using was.filesystemdeviceinterface;
using Xunit;

namespace TouchCopy16_PC.Tests
{
    /// <summary>
    /// Device through DeviceClass and Native, on a device table for the cfgmgr32 stand-in.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        private const string Usb = "{9d7debbc-c85d-11d1-9eb4-006008c3a19a}";
        private const string Scsi = "{1ee7a64a-9b9b-4c84-9de7-2b0f3d9c0e6c}";

        private readonly string _table = Path.GetTempFileName();
        private readonly DeviceClass _deviceClass = new DeviceClass();

        public void Dispose()
        {
            File.Delete(_table);
        }

        private void WriteTable(params string[] devices)
        {
            File.WriteAllLines(_table, devices);
            Environment.SetEnvironmentVariable("CFGMGR32_DEVICES", _table);
        }

        private Device DeviceAt(int instance, int number = -1)
        {
            return new Device(_deviceClass, _deviceClass.DevNode(instance), null, number);
        }

        [Fact]
        public void IsUsbWhenTheDeviceOrAnAncestorIsOnUsb()
        {
            WriteTable("1 0 - 0 0 0", "2 1 " + Usb + " 0 0 0", "3 2 " + Scsi + " 0 0 0", "4 1 " + Scsi + " 0 0 0");

            Assert.True(DeviceAt(3).IsUsb);
            Assert.False(DeviceAt(4).IsUsb);
        }

        [Fact]
        public void RemovableDevicesReachTheFirstRemovableAncestor()
        {
            WriteTable("1 0 - 4 7 0", "2 1 " + Usb + " 4 6 0", "3 2 " + Scsi + " 0 0 0", "4 0 " + Scsi + " 16 0 0");

            Device removable = Assert.Single(DeviceAt(3).RemovableDevices);

            Assert.Equal("PNP_VetoDevice", removable.Eject(false));
            Assert.Empty(DeviceAt(4).RemovableDevices);
        }

        [Theory]
        [InlineData(0, 0, null)]
        [InlineData(6, 0, "PNP_VetoDevice")]
        [InlineData(0, 23, "Could not eject device")]
        public void EjectReportsTheVetoOrTheFailure(int vetoType, int result, string expected)
        {
            WriteTable("1 0 " + Usb + " 4 " + vetoType + " " + result);

            Assert.Equal(expected, DeviceAt(1).Eject(false));
        }

        [Fact]
        public void CompareToOrdersByNumberAndRefusesWhatIsNoDevice()
        {
            Device first = DeviceAt(1, 1), second = DeviceAt(2, 2);

            Assert.True(first.CompareTo(second) < 0);
            Assert.True(second.CompareTo(first) > 0);
            Assert.Throws<ArgumentException>(() => first.CompareTo("PhysicalDisk1"));
        }
    }
}
