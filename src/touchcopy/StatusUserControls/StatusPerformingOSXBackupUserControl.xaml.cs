/*
 * Status view shown during a backup, with the device image and name, a progress bar, a description
 * line and a tips panel. The constructor fills in the device details right away. Callers then push
 * progress, description text and the active feature type. StopDisplayingTips passes straight
 * through to the tips control.
 */
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using TouchCopy16_PC.Properties;
using was.core.common.controls.tips;
using was.mobiledevice.deviceinformation;
using was.mobledevice.deviceinformation;

namespace touchcopy.StatusUserControls
{
    /// <summary>
    /// Interaction logic for StatusPerformingOSXBackupUserControl.xaml
    /// </summary>
    public partial class StatusPerformingOSXBackupUserControl : UserControl
    {
        public double Progress
        {
            set
            {
                // Values at or below 0 or at or above 100 make the bar indeterminate, so 100 shows
                // an indeterminate bar whose value is 100.
                this.pbProgress.IsIndeterminate = (value <= 0 || value >= 100);
                // The value is clamped to 0–100, so -5 is stored as 0 and 150 as 100.
                this.pbProgress.Value = (value > 100 ? 100 : (value < 0 ? 0 : value));
            }
            get { return this.pbProgress.Value; }
        }
        public string DescriptionText
        {
            // A null value is stored as an empty string.
            set { this.textBlockDescription.Text = value ?? ""; }
            get { return this.textBlockDescription.Text; }
        }

        public void UpdateDeviceInformation()
        {
            IDeviceInformation deviceInformation = MyGlobal.DeviceInformation();
            // The image changes only when both the device information and its image exist;
            // otherwise the previous Source stays.
            if (deviceInformation != null && deviceInformation.DeviceImage() != null)
                this.imageDevice.Source = BitmapFrame.Create(deviceInformation.DeviceImage());

            // The text falls back to "iOS Device" when there is no device information or its name
            // is null.
            textBlockDescription.Text = string.Format(Strings.OSXBackupInitiatingCommunications,
               deviceInformation?.DeviceName() ?? "iOS Device");
        }
        public void UpdateActiveFeatureType(EDeviceFunctionality deviceFunctionality)
        {
            tipsUserControl.SetDeviceFunctionality(deviceFunctionality);
        }
        public void StopDisplayingTips()
        {
            tipsUserControl.StopDisplayingTips();
        }
        public StatusPerformingOSXBackupUserControl()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because it writes to imageDevice and
            // textBlockDescription.
            UpdateDeviceInformation();
        }
    }
}
