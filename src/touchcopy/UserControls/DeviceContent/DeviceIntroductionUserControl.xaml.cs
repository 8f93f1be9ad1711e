using System;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Automation;
using System.Windows.Controls;
using MobileDevice;
using was.core.common.controls.devicecontent;

namespace touchcopy.UserControls.DeviceContent
{
	/// <summary>
	/// Interaction logic for DeviceIntroductionUserControl.xaml
	/// </summary>
	public partial class DeviceIntroductionUserControl : UserControl
	{
		public event EventHandler ActivationRequested;
		public event EventHandler<FeatureListListViewItemData> FeatureSelected;

		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceIntroductionUserControl"/> class.
		/// </summary>
		public DeviceIntroductionUserControl()
		{
			this.InitializeComponent();

			this.DataContextChanged += this.deviceInformation_DataContextChanged;
			// The license is read only here and on each DataContextChanged.
			this.HandleLicenseStateChanged();
		}

		/// <summary>
		/// Handles the DataContextChanged event of the DeviceInformation control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private void deviceInformation_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			this.HandleLicenseStateChanged();
		}

		/// <summary>
		/// Sets the feature items.
		/// </summary>
		/// <param name="featureItems">The feature items.</param>
		public void SetFeatureItems(IEnumerable<FeatureListListViewItemData> featureItems)
		{
			// ToList takes a snapshot, so the sequence is enumerated once and later changes to it
			// do not reach the list box. A null argument throws.
			this.listBoxFeatureItems.ItemsSource = featureItems.ToList();
		}

		/// <summary>
		/// Handles the SelectionChanged event of the listBoxFeatureItems control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Controls.SelectionChangedEventArgs"/> instance containing the event data.</param>
		private void listBoxFeatureItems_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			// This is also reached when the finally block below clears the selection, and nothing
			// is raised then.
			if (this.listBoxFeatureItems.SelectedItems.Count == 0) return;

			try
			{
				FeatureListListViewItemData selectedItemData = this.listBoxFeatureItems.SelectedItem as FeatureListListViewItemData;
				if (selectedItemData != null)
				{
					// Copied to a local so that a handler removed on another thread between the
					// check and the call cannot cause a null call.
					EventHandler<FeatureListListViewItemData> featureSelectedHandler = this.FeatureSelected;
					if (featureSelectedHandler == null) return;

					featureSelectedHandler(this, selectedItemData);
				}
			}
			finally
			{
				// Clearing the selection lets the same feature be picked again. It raises
				// SelectionChanged once more with nothing selected, which the early return above
				// absorbs.
				this.listBoxFeatureItems.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Handles the license state changed.
		/// </summary>
		private void HandleLicenseStateChanged()
		{
			bool isActivated = ActivationManager.IsValidLicense;

			// The trial banner with the activate and purchase buttons shows whenever the license
			// is not valid.
			this.gridDemoMode.Visibility = isActivated ? Visibility.Collapsed : Visibility.Visible;
		}

		/// <summary>
		/// Handles the Click event of the btnActivate control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
		private void btnActivate_Click(object sender, RoutedEventArgs e)
		{
			var activationRequestedEventHandler = this.ActivationRequested;
			if (activationRequestedEventHandler == null) return;

			activationRequestedEventHandler(this, e);
		}

		/// <summary>
		/// Handles the Click event of the btnPurchase control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
		private void btnPurchase_Click(object sender, RoutedEventArgs e)
		{
			Net_Addons.Instance.ShowStore();
		}
	} /* /DeviceIntroductionUserControl */
} /* /touchcopy.UserControls.DeviceContent */
