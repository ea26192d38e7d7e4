/*
 * Shows the login screen, with the injected view model as its binding context.
 */
using BelviNix.Core.ViewModels;
using BelviNix.Pages.Base;

namespace BelviNix.Pages;

public partial class LoginPage : TallevioContentPage
{
    public LoginPage(LoginViewModel loginViewModel)
    {
        InitializeComponent();
        ViewModel = loginViewModel;
    }
}
