/*
 * Holds one radio option: a fixed group name, an optional description, an answer value and an
 * editability flag, plus an observable IsSelected flag. Title shows the description when present
 * and otherwise the answer value.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;

public partial class QuestionnaireRadioButtonItem : ObservableObject
{
    public string GroupName { get; }
    public string? Description { get; }
    public string AnswerValue { get; }

    public bool IsEditable { get; }
    
    public string Title => Description ?? AnswerValue;

    [ObservableProperty] private bool _isSelected;

    public QuestionnaireRadioButtonItem(string groupName, string? description, string answerValue, bool isEditable)
    {
        GroupName = groupName;
        Description = description;
        AnswerValue = answerValue;
        IsEditable = isEditable;
    }
}
