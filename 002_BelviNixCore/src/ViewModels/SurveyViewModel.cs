using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Models;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.ViewItems.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;
using BelviNix.Core.ViewModels.Base;

namespace BelviNix.Core.ViewModels;

/// <summary>
/// One questionnaire of one client, shown a page at a time.
/// </summary>
public partial class SurveyViewModel : BelviNixBaseViewModel, IQueryAttributable
{
    public class ScrollToIndexEventArgs : EventArgs
    {
        public ScrollToIndexEventArgs(int questionIndex)
        {
            QuestionIndex = questionIndex;
        }

        /// <summary>
        /// Index into CurrentQuestionnairePageItems; -1 is the top of the page.
        /// </summary>
        public int QuestionIndex { get; }
    }

    /// <summary>
    /// A page as the page-number picker lists it.
    /// </summary>
    public class PageItem
    {
        public string Title { get; init; }
    }

    private QuestionnaireParameter _parameter;

    public event EventHandler<ScrollToIndexEventArgs> OnScrollToItem;

    [ObservableProperty] private Client _currentClient;
    [ObservableProperty] private string _currentQuestionnaireTitle;
    [ObservableProperty] private QuestionnairePage _currentQuestionnairePage;
    [ObservableProperty] private QuestionnairePager _currentQuestionnairePager;
    [ObservableProperty] private string _currentPageTitle;
    [ObservableProperty] private int _targetPageNumber = -1;
    [ObservableProperty] private bool _isGlobalBusy;

    public ObservableCollection<IQuestionnaireEntry> CurrentQuestionnairePageItems { get; } = new();

    public ObservableCollection<PageItem> PagePickerSource { get; } = new();

    public SurveyViewModel(ITallevioDialogService dialogService) : base(dialogService)
    {
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        _parameter = (QuestionnaireParameter)query[Routes.ParameterKey];
    }

    [RelayCommand]
    private Task NextPressed() => Task.CompletedTask;

    [RelayCommand]
    private Task BackPressed() => Task.CompletedTask;

    public Task SaveOnBackground() => Task.CompletedTask;
}
