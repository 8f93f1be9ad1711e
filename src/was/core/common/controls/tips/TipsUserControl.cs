using System.Windows;
using System.Windows.Controls;
using was.mobiledevice.deviceinformation;

namespace was.core.common.controls.tips
{
    /// <summary>
    /// Shows the tips for the device functionality in use.
    /// </summary>
    public class TipsUserControl : UserControl
    {
        public void SetDeviceFunctionality(EDeviceFunctionality deviceFunctionality)
        {
            this.Content = new TextBlock { Text = deviceFunctionality.ToString(), TextWrapping = TextWrapping.Wrap };
            this.Visibility = Visibility.Visible;
        }

        public void StopDisplayingTips()
        {
            this.Visibility = Visibility.Collapsed;
        }
    }
}
