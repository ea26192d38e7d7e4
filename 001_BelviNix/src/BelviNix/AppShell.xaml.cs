using BelviNix.Core.ViewModels;
using BelviNix.Pages;

namespace BelviNix;

/// <summary>
/// The client list is the root; the other pages are reached by their routes.
/// </summary>
public partial class AppShell : Shell
{
    public AppShell()
    {
        InitializeComponent();
        Routing.RegisterRoute(Routes.SurveyTypes, typeof(SurveyTypesPage));
        Routing.RegisterRoute(Routes.SurveyAssessment, typeof(SurveyAssessmentPage));
        Routing.RegisterRoute(Routes.Survey, typeof(SurveyPage));
    }
}
