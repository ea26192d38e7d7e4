using BelviNix.Behaviors;
using BelviNix.Core.ViewModels;
using BelviNix.Pages.Base;

namespace BelviNix.Pages;

public partial class SurveyPage : TallevioContentPage
{
  private SurveyViewModel _viewModel;
  
  /// <summary>
  /// Built with the view model it binds to; the page keeps its own typed reference for the handlers
  /// below.
  /// </summary>
  public SurveyPage(SurveyViewModel viewModel)
  {
    InitializeComponent();

    // Opened without a transition and with the tab bar hidden.
    Shell.SetPresentationMode(this, PresentationMode.NotAnimated);
    Shell.SetTabBarIsVisible(this,false);

    _viewModel = viewModel;
    ViewModel = _viewModel;
  }
  
  private async void OnWindowStopped(object sender, EventArgs e)
  {
    await _viewModel.SaveOnBackground();
  }
  
  private async void OnScrollToItem(object sender, SurveyViewModel.ScrollToIndexEventArgs e)
  {
    Element targetElement = null;
    // An index of -1 scrolls to the first element of the scroll view rather than to a question.
    if (e.QuestionIndex == -1)
    {
      targetElement = MainItemsScrollView.Content;
    }
    else if (e.QuestionIndex >= 0 && e.QuestionIndex < QuestionnaireItemsContainer.Children.Count)
    {
      targetElement = QuestionnaireItemsContainer.Children[e.QuestionIndex] as Element;
    }

    if (targetElement is not null)
      await MainItemsScrollView.ScrollToAsync(targetElement, ScrollToPosition.Start, false);
  }

  protected override void OnAppearing()
  {
    // Subscribed before the base class lets the view model load, so its first scroll request
    // reaches this page.
    _viewModel.OnScrollToItem += OnScrollToItem;
    base.OnAppearing();
  }

  protected override void OnNavigatedTo(NavigatedToEventArgs args)
  {
    base.OnNavigatedTo(args);
    // Shell shows a pushed page before it has its window; the window is there once the
    // navigation is done.
    if (this.Window is not null)
    {
      this.Window.Stopped += OnWindowStopped;
    }
  }

  protected override void OnDisappearing()
  {
    base.OnDisappearing();
    // Unsubscribing here keeps the view model from calling back into this page after it leaves the
    // screen.
    _viewModel.OnScrollToItem -= OnScrollToItem;
    if (this.Window is not null)
    {
      this.Window.Stopped -= OnWindowStopped;  
    }
  }

  private void Button_OnClicked(object sender, EventArgs e)
  {
    // The picker stays hidden; focusing it opens its page list from the page-number button.
    PageNumberPicker.Focus();
  }
}
