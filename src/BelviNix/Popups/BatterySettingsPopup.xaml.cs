using BelviNix.Core.Interfaces;
using BelviNix.Services;
using Mopups.Pages;
using Mopups.Services;

namespace BelviNix.Popups;

/// <summary>
/// Advises turning off the battery optimisation, which can stop the sync in the background.
/// </summary>
public partial class BatterySettingsPopup : PopupPage
{
	private readonly TaskCompletionSource _closed = new();

	public BatterySettingsPopup()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Completes when the popup has been closed.
	/// </summary>
	public Task Closed => _closed.Task;

	protected override void OnDisappearing()
	{
		base.OnDisappearing();
		_closed.TrySetResult();
	}

	private async void OnSettingsClicked(object sender, EventArgs e)
	{
		await MopupService.Instance.PopAsync();
		ServiceHelper.GetService<ISystemSettingsService>()?.OpenBatterySettings();
	}

	private async void OnCancelClicked(object sender, EventArgs e)
	{
		await MopupService.Instance.PopAsync();
	}
}
