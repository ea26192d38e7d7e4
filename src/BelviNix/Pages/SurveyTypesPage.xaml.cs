/*
 * Sets up a MAUI page that Shell shows without a transition animation and with its tab bar hidden,
 * then passes the injected view model to the base page.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using BelviNix.Core.ViewModels;

namespace BelviNix.Pages;

using Base;

public partial class SurveyTypesPage : TallevioContentPage
{
    public SurveyTypesPage(SurveyTypesViewModel mainViewModel)
    {
        InitializeComponent();

        Shell.SetPresentationMode(this, PresentationMode.NotAnimated);
        Shell.SetTabBarIsVisible(this, false);
        ViewModel = mainViewModel;
    }
}
