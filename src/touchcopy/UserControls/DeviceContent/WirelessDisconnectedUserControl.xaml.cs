/*
 * Shows device information through bindings to the control's own DeviceInformation property, which
 * raises PropertyChanged whenever it is assigned, and closes the dialog when the continue button
 * is clicked.
 */
using was.core.common.controls;
using System.ComponentModel;
using System.Windows;
using MobileDevice;

namespace touchcopy.UserControls.DeviceContent
{
    /// <summary>
    /// Interaction logic for WirelessDisconnectedUserControl.xaml
    /// </summary>
    public partial class WirelessDisconnectedUserControl : DialogUserControl, INotifyPropertyChanged
    {
        private was.mobledevice.deviceinformation.IDeviceInformation _deviceInformation;
        public event PropertyChangedEventHandler PropertyChanged;

        public was.mobledevice.deviceinformation.IDeviceInformation DeviceInformation
        {
            get { return _deviceInformation; }
            set
            {
                _deviceInformation = value;
                // Raises on every assignment, even of the same value, so bound elements always
                // refresh.
                OnPropertyChanged("DeviceInformation");
            }
        }

        public WirelessDisconnectedUserControl()
        {
            // Binding paths in the markup resolve against this control's own properties.
            this.DataContext = this;
            this.InitializeComponent();
        }

        private void buttonContinue_Click(object sender, RoutedEventArgs e)
        {
            this.IsDialogShown = true;
            this.HideDialog();
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Copied to a local so the null check and the call see the same delegate.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler == null) return;
            handler(this, new PropertyChangedEventArgs(propertyName));
        }


    } /* /WirelessDisconnectedUserControl */
} /* touchcopy.UserControls.DeviceContent */
