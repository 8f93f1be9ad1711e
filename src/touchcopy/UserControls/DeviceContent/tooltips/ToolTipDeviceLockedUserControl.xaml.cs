/*
 * Tooltip content control with no logic beyond loading its XAML layout through InitializeComponent
 * in the constructor.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace touchcopy.UserControls.DeviceContent.tooltips {
  /// <summary>
  /// Interaction logic for ToolTipDeviceLockedUserControl.xaml
  /// </summary>
  public partial class ToolTipDeviceLockedUserControl : UserControl {
    public ToolTipDeviceLockedUserControl() {
      this.InitializeComponent();
    }
  }
}
