using BelviNix.Core.Localization;
using Mopups.Pages;

namespace BelviNix.Popups;

public partial class LoadingPopup : PopupPage
{
	/// <summary>
	/// Spinner with a message; without one it says that it is loading.
	/// </summary>
	public LoadingPopup(string message)
	{
		InitializeComponent();
		MessageLabel.Text = message ?? AppResources.dialog_loading;
	}
}
