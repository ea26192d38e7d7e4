/*
 * Observable title, command and visibility of each button, so bound buttons refresh as the survey
 * view model changes them per page.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;

/// <summary>
/// The back and next buttons under a questionnaire page.
/// </summary>
public partial class QuestionnairePager : ObservableObject
{
    [ObservableProperty] private string _previousTitle;
    [ObservableProperty] private ICommand _previousCommand;
    [ObservableProperty] private bool _isPreviousVisible;
    /// <summary>
    /// Becomes the finish text on the last page.
    /// </summary>
    [ObservableProperty] private string _nextTitle;
    [ObservableProperty] private ICommand _nextCommand;
    [ObservableProperty] private bool _isNextVisible;
}
