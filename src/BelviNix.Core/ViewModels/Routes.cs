using BelviNix.Core.Models;

namespace BelviNix.Core.ViewModels;

/// <summary>
/// Shell routes of the app's pages and the key under which a page receives its parameter.
/// </summary>
public static class Routes
{
    public const string Login = "LoginPage";
    public const string Main = "MainPage";
    public const string SurveyTypes = "SurveyTypesPage";
    public const string SurveyAssessment = "SurveyAssessmentPage";
    public const string Survey = "SurveyPage";

    public const string ParameterKey = nameof(QuestionnaireParameter);
}
