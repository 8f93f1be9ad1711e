/*
 * Presents three buttons and turns each click into an OnITunesRunningResponse event carrying the
 * matching response: iTunesClose, Continue or TouchCopyClose. The control acts on no choice
 * itself; subscribers decide what each one does.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using touchcopy.ITunesRunning;

namespace touchcopy.StatusUserControls {
  /// <summary>
  /// Interaction logic for StatusITunesRunningUserControl.xaml
  /// </summary>
  public partial class StatusITunesRunningUserControl : UserControl {
    public event ITunesRunningResponseEventHandler OnITunesRunningResponse;

    public StatusITunesRunningUserControl() {
      this.InitializeComponent();
    }

    private void ButtonCloseITunes_Click(object sender, RoutedEventArgs e) {
      // Copying the event to a local before the null check means a subscriber removed between
      // check and call cannot cause a NullReferenceException; with no subscribers a click is
      // ignored.
      var handler = this.OnITunesRunningResponse;
      if (handler != null) {
        handler(this, new ITunesRunningResponseEventArgs(EITunesRunningResponse.iTunesClose));
      }
    }

    private void ButtonContinue_Click(object sender, RoutedEventArgs e) {
      var handler = this.OnITunesRunningResponse;
      if (handler != null) {
        handler(this, new ITunesRunningResponseEventArgs(EITunesRunningResponse.Continue));
      }
    }

    private void ButtonCloseTouchCopy_Click(object sender, RoutedEventArgs e) {
      var handler = this.OnITunesRunningResponse;
      if (handler != null) {
        handler(this, new ITunesRunningResponseEventArgs(EITunesRunningResponse.TouchCopyClose));
      }
    }
  }
}
