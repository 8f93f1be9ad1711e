/*
 * Code-behind for a WPF user control whose only logic is building its XAML-defined content when
 * constructed.
 */
using System.Windows;
using System.Windows.Controls;

namespace touchcopy.UserControls.DeviceContent.tooltips
{
    /// <summary>
    /// Interaction logic for ToolTipBackingUpUserControl.xaml
    /// </summary>
    public partial class ToolTipBackingUpUserControl : UserControl
    {
        public ToolTipBackingUpUserControl()
        {
            // Loads the paired XAML markup and creates its elements; without this call the control
            // shows nothing.
            this.InitializeComponent();
        }
    }
}
