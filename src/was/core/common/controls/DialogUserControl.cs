using System.Windows;
using System.Windows.Controls;

namespace was.core.common.controls
{
    /// <summary>
    /// A user control shown as a dialog over its host, until HideDialog is called.
    /// </summary>
    public class DialogUserControl : UserControl
    {
        public bool IsDialogShown { get; set; }

        public void HideDialog()
        {
            this.IsDialogShown = false;
            this.Visibility = Visibility.Collapsed;
        }
    }
}
