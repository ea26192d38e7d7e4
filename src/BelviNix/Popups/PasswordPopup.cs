using BelviNix.Core.Localization;
using CommunityToolkit.Maui.Views;
using TALLEVIOMobile.Infrastructure.Models.Popup;

namespace BelviNix.Popups;

/// <summary>
/// Asks for a password under the title and message of its options (for the admin menu
/// dialog_adminmenu_title and dialog_adminmenu_enterpassword); closes with the text entered, or
/// with null when cancelled.
/// </summary>
public class PasswordPopup : Popup<string>
{
	public PasswordPopup(PasswordPopupOptions options)
	{
		var password = new Entry { IsPassword = true };
		var ok = new Button { Text = AppResources.dialog_ok };
		ok.Clicked += async (_, _) => await CloseAsync(password.Text);
		var cancel = new Button { Text = AppResources.dialog_cancel };
		cancel.Clicked += async (_, _) => await CloseAsync(null);

		Content = new VerticalStackLayout
		{
			Padding = 15,
			Spacing = 10,
			Children =
			{
				new Label { Text = options.Title, FontAttributes = FontAttributes.Bold },
				new Label { Text = options.Message },
				password,
				ok,
				cancel
			}
		};
	}
}
