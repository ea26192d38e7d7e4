using BelviNix.Core.ViewModels;
using BelviNix.Pages;

namespace BelviNix;

/// <summary>
/// The login and the client list are the roots, reached by "//" and their routes; the login comes
/// first and leads on to the client list. The other pages are reached by their routes.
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
