/*
 * Shows a status panel whose text block displays the current closing step, set through the
 * write-only CurrentOperation property, which must be called on the control's UI thread.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace touchcopy.StatusUserControls {
  /// <summary>
  /// Interaction logic for StatusClosing.xaml
  /// </summary>
  public partial class StatusClosing : UserControl {
    public string CurrentOperation {
      set {
        this.textBlockCurrentOperation.Text = value;
        // Queues an empty operation at Background priority without waiting for it, so the setter
        // returns at once.
        this.Dispatcher.BeginInvoke(new System.Action(delegate { }), System.Windows.Threading.DispatcherPriority.Background, null);
      }
    }

    public StatusClosing() {
      this.InitializeComponent();
    }
  }
}
