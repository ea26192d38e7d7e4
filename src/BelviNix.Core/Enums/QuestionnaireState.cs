namespace BelviNix.Core.Enums;

/// <summary>
/// Filled state of a questionnaire for one patient; the app's XAML compares these names.
/// </summary>
public enum QuestionnaireState
{
    New,
    Unfinished,
    Locked,
    Existing
}
