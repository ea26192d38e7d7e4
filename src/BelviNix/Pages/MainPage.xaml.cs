/*
 * Main page hosted by Shell with no navigation animation or tab bar, bound to an injected
 * MainViewModel that receives hardware back presses.
 */
using CommunityToolkit.Maui.Extensions;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.Compatibility;
using BelviNix.Core.ViewModels;
using BelviNix.Core.Localization;
using BelviNix.Pages.Base;
using Mopups.Services;
using BelviNix.Controls;

namespace BelviNix.Pages;

public partial class MainPage : TallevioContentPage
{
    public MainPage(MainViewModel mainViewModel)
    {
        InitializeComponent();
        Shell.SetPresentationMode(this, PresentationMode.NotAnimated);
        Shell.SetTabBarIsVisible(this, false);
        // OnBackButtonPressed casts this back to MainViewModel.
        ViewModel = mainViewModel;
    }

    private async void SelectableItemsView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
    }

    protected override bool OnBackButtonPressed()
    {
        ((MainViewModel)ViewModel).BackPressedCommand.Execute(null);
        // Reporting the press as handled stops the platform's default back navigation.
        return true;
    }
}
