/*
 * Code-behind for a compiled XAML Mopups popup page that the dialog service shows and removes as
 * an activity spinner.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Mopups.Pages;

namespace BelviNix.Popups;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ActivityPopup : PopupPage
{
	public ActivityPopup ()
	{
		InitializeComponent ();
	}
}
