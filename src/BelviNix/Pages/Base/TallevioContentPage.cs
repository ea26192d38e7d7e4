using BelviNix.Core.ViewModels.Base;

namespace BelviNix.Pages.Base;

/// <summary>
/// A page bound to its view model, which loads when the page appears.
/// </summary>
public class TallevioContentPage : ContentPage
{
    private BelviNixBaseViewModel _viewModel;

    public BelviNixBaseViewModel ViewModel
    {
        get => _viewModel;
        set
        {
            _viewModel = value;
            BindingContext = value;
        }
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        if (ViewModel != null)
        {
            await ViewModel.ViewAppearing();
        }
    }
}
