using BelviNix.Core.ViewModels;
using BelviNix.Pages.Base;

namespace BelviNix.Pages;

public partial class SurveyAssessmentPage : TallevioContentPage
{
	public SurveyAssessmentPage(SurveyAssessmentViewModel viewModel)
	{
		InitializeComponent();
		// Shell presents this page as an animated modal and hides the tab bar while it is shown.
		Shell.SetPresentationMode(this, PresentationMode.ModalAnimated);
		Shell.SetTabBarIsVisible(this, false);
		ViewModel = viewModel;
	}
}
