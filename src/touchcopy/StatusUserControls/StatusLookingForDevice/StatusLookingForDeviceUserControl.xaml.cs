/*
 * Drives a WPF status panel shown while a device connection is sought. ConnectionState picks which
 * of five XAML panels is visible, DeviceClass rewrites the wording of five text blocks by
 * substituting resource strings, and ErrorDetail fills one detail text block. All three are
 * write-only setters on XAML-named elements, so InitializeComponent must have run before any is
 * set. The back button raises OnBackToDeviceListClicked for the host, and the help link launches a
 * link formatted from resource strings and the current Windows user and domain names.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TouchCopy16_PC.Properties;

namespace touchcopy.StatusUserControls.StatusLookingForDevice
{
    public partial class StatusLookingForDeviceUserControl : UserControl
    {
        /// <summary>
        /// Raised by the back button handler with this control as sender and null event args.
        /// </summary>
        public event EventHandler OnBackToDeviceListClicked;

        public StatusLookingForDeviceUserControl()
        {
            // Creates the XAML-named elements that every setter below writes to.
            InitializeComponent();
        }

        public string DeviceClass
        {
            set
            {
                // Only these five text blocks get the substitution; any other text in the control
                // keeps its resource wording.
                var textblocks = new TextBlock[] {
                    textBlockTrustDevice,
                    textBlockTrustInstructions,
                    textBlockEnterPasscode,
                    textBlockPasscodeInstructions,
                    txtCommunicatingWithDevice
                    };
                for(int i=0; i<textblocks.Length; i++)
                {
                    TextBlock textBlock = textblocks[i];
                    // Three resource strings are first folded into one placeholder resource string
                    // (id 32459), so the next step has a single token to replace whichever of the
                    // three the text held.
                    textBlock.Text = textBlock.Text.Replace(ResourceStringTable.GetString(32460), ResourceStringTable.GetString(32459));
                    textBlock.Text = textBlock.Text.Replace(ResourceStringTable.GetString(32464), ResourceStringTable.GetString(32459));
                    textBlock.Text = textBlock.Text.Replace(ResourceStringTable.GetString(32479), ResourceStringTable.GetString(32459));
                    // A null or empty value stops after the fold and leaves the placeholder
                    // showing. Once a value is substituted the placeholder is gone, so a later set
                    // only changes text that still holds the placeholder or one of the three
                    // folded strings.
                    if (!string.IsNullOrEmpty(value))
                    {
                        textBlock.Text = textBlock.Text.Replace(ResourceStringTable.GetString(32459), value);
                    }
                }
            }
        }

        public string ErrorDetail
        {
            set
            {
                // Null is shown as an empty string.
                textBlockErrorDetail.Text = null == value ? "" : value;
            }
        }

        internal LookingForDeviceStatus ConnectionState
        {
            set
            {
                // Each listed case makes exactly one of the five panels visible and collapses the
                // other four, so the panels never overlap; a value not listed here leaves every
                // panel's visibility as it was.
                switch (value)
                {
                    case LookingForDeviceStatus.INITIAL:
                        this.panelIOSDeviceNeedsPassword.Visibility = Visibility.Collapsed;
                        this.stackPanelDeviceDetected.Visibility = Visibility.Collapsed;
                        panelIOSDeviceRequiresTrust.Visibility = Visibility.Collapsed;
                        stackPanelDefault.Visibility = Visibility.Visible;
                        stackPanelErrorConnect.Visibility = Visibility.Collapsed;
                        break;

                    case LookingForDeviceStatus.NEEDS_TRUST:
                        this.panelIOSDeviceNeedsPassword.Visibility = Visibility.Collapsed;
                        stackPanelDeviceDetected.Visibility = Visibility.Collapsed;
                        panelIOSDeviceRequiresTrust.Visibility = Visibility.Visible;
                        stackPanelDefault.Visibility = Visibility.Collapsed;
                        stackPanelErrorConnect.Visibility = Visibility.Collapsed;
                        break;

                    case LookingForDeviceStatus.NEEDS_PASSWORD:
                        this.panelIOSDeviceNeedsPassword.Visibility = Visibility.Visible;
                        stackPanelDeviceDetected.Visibility = Visibility.Collapsed;
                        panelIOSDeviceRequiresTrust.Visibility = Visibility.Collapsed;
                        stackPanelDefault.Visibility = Visibility.Collapsed;
                        stackPanelErrorConnect.Visibility = Visibility.Collapsed;
                        break;

                    case LookingForDeviceStatus.INSPECTING:
                        this.panelIOSDeviceNeedsPassword.Visibility = Visibility.Collapsed;
                        stackPanelDeviceDetected.Visibility = Visibility.Visible;
                        panelIOSDeviceRequiresTrust.Visibility = Visibility.Collapsed;
                        stackPanelDefault.Visibility = Visibility.Collapsed;
                        stackPanelErrorConnect.Visibility = Visibility.Collapsed;
                        break;

                    case LookingForDeviceStatus.ERROR:
                        this.panelIOSDeviceNeedsPassword.Visibility = Visibility.Collapsed;
                        stackPanelDeviceDetected.Visibility = Visibility.Collapsed;
                        panelIOSDeviceRequiresTrust.Visibility = Visibility.Collapsed;
                        stackPanelDefault.Visibility = Visibility.Collapsed;
                        stackPanelErrorConnect.Visibility = Visibility.Visible;
                        break;


                }
            }
        }

        private void buttonBackToDeviceList_Click(object sender, RoutedEventArgs e)
        {
            // With no subscribers the click does nothing.
            if (null != OnBackToDeviceListClicked)
            {
                OnBackToDeviceListClicked(this, null);
            }
        }

        private void labelLinkConnectionHelp_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Any exception from formatting or from Process.Start is caught and dropped, so a
            // failed launch leaves the control unchanged with no message.
            try
            {
                // The query comes from a format resource filled with the user name and domain
                // name, then goes with another resource string into the URLConnectionHelp format
                // before launching.
                string query = string.Format(
                    ResourceStringTable.GetString(32420),
                    Environment.UserName,
                    Environment.UserDomainName);
                Process.Start(string.Format(Strings.URLConnectionHelp, ResourceStringTable.GetString(32425), query));
            }
            catch (Exception) { }
        }
    }
}
