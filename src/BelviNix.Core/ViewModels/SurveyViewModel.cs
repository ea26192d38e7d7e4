using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BelviNix.Core.Helpers;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Localization;
using BelviNix.Core.Models;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.ViewItems.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;
using BelviNix.Core.Preparer;
using BelviNix.Core.ViewModels.Base;

namespace BelviNix.Core.ViewModels;

/// <summary>
/// One questionnaire of one client, shown a page at a time. Moving on checks the page, a changed
/// answer saves the draft after a short delay, and the last page saves the questionnaire as
/// completed. A locked assessment is only shown.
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

    private readonly IQuestionnaireService _questionnaireService;
    private readonly IClientDataProviderService _clientService;
    private readonly IStaffDataProviderService _staffService;
    private readonly IQuestionnairePreparerFactory _preparerFactory;
    private readonly SemaphoreSlim _saveLock = new(1, 1);

    private QuestionnaireParameter _parameter;
    private QuestionnaireParameter _loadedParameter;
    private RawQuestionnaire _rawQuestionnaire;
    private RawQuestionnaireAnswers _answers;
    private TallevioQuestionnaire _questionnaire;
    private int _pageIndex;
    private CancellationTokenSource _saveDelay;

    public event EventHandler<ScrollToIndexEventArgs> OnScrollToItem;

    [ObservableProperty] private Client _currentClient;
    [ObservableProperty] private string _currentQuestionnaireTitle;
    [ObservableProperty] private QuestionnairePage _currentQuestionnairePage;
    [ObservableProperty] private QuestionnairePager _currentQuestionnairePager;
    [ObservableProperty] private string _currentPageTitle;
    [ObservableProperty] private int _targetPageNumber = -1;
    [ObservableProperty] private bool _isGlobalBusy;

    /// <summary>
    /// The entries of the current page for the templates: a group shows as its main question
    /// followed by its visible children.
    /// </summary>
    public ObservableCollection<IQuestionnaireEntry> CurrentQuestionnairePageItems { get; } = new();

    public ObservableCollection<PageItem> PagePickerSource { get; } = new();

    public SurveyViewModel(ITallevioDialogService dialogService, IQuestionnaireService questionnaireService,
        IClientDataProviderService clientService, IStaffDataProviderService staffService,
        IQuestionnairePreparerFactory preparerFactory) : base(dialogService)
    {
        _questionnaireService = questionnaireService;
        _clientService = clientService;
        _staffService = staffService;
        _preparerFactory = preparerFactory;
        CurrentQuestionnairePager = new QuestionnairePager
        {
            PreviousTitle = AppResources.questionnaire_pager_back,
            PreviousCommand = BackPressedCommand,
            NextCommand = PagerNextCommand,
            IsNextVisible = true,
        };
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        _parameter = (QuestionnaireParameter)query[Routes.ParameterKey];
    }

    /// <summary>
    /// Loads the questionnaire once per parameter, so coming back to the page keeps the answers
    /// given so far.
    /// </summary>
    public override async Task ViewAppearing()
    {
        await base.ViewAppearing();
        if (_parameter == null || _parameter == _loadedParameter) return;
        _loadedParameter = _parameter;

        IsGlobalBusy = true;
        try
        {
            var type = _parameter.QuestionnaireType;
            CurrentClient = await _parameter.GetClient(_clientService);
            CurrentQuestionnaireTitle = QuestionnaireTitle.GetShortTranslation(type, _parameter.QuestionnaireVersion);

            _rawQuestionnaire = await _questionnaireService.LoadQuestionnaire(type);
            _answers = _parameter.LockedAssesment
                ? await _questionnaireService.LoadLockedAbklaerungen(type, _parameter.PatientId)
                : await _questionnaireService.LoadAnswers(type, _parameter.PatientId);
            var staff = await _staffService.GetCurrentStaff();

            var preparer = _preparerFactory.Get((type, _parameter.QuestionnaireVersion));
            _questionnaire = await preparer.Prepare(new QuestionnairePrepareParameter(_rawQuestionnaire, _answers,
                CurrentClient, () => _ = SaveDraftAfterDelay(), staff));

            PagePickerSource.Clear();
            for (var i = 0; i < _questionnaire.PageCount; i++)
            {
                PagePickerSource.Add(new PageItem { Title = $"{i + 1}/{_questionnaire.PageCount} {Page(i).HeaderString}" });
            }

            if (_questionnaire.PageCount > 0)
                ShowPage(0);
            else
                await DialogService.ShowToast(AppResources.questionnaire_general_nothingToSeeHere);
        }
        catch (Exception e)
        {
            Log.Warn(e.ToString());
            await DialogService.ShowToast(e.Message);
        }
        finally
        {
            IsGlobalBusy = false;
        }
    }

    private QuestionnairePage Page(int index) => (QuestionnairePage)_questionnaire.Root[index];

    private bool IsLastPage => _pageIndex == _questionnaire.PageCount - 1;

    /// <summary>
    /// Swipe left: the next page, once the current one is valid.
    /// </summary>
    [RelayCommand]
    private Task NextPressed() => MoveToPage(_pageIndex + 1);

    /// <summary>
    /// Swipe right and the pager's back button: the previous page, without checking.
    /// </summary>
    [RelayCommand]
    private Task BackPressed() => MoveToPage(_pageIndex - 1);

    /// <summary>
    /// The pager's next button, which is "Save and Close" on the last page.
    /// </summary>
    [RelayCommand]
    private Task PagerNext() => _questionnaire != null && IsLastPage ? SaveAndClose() : NextPressed();

    /// <summary>
    /// The page-number picker moves like the buttons.
    /// </summary>
    partial void OnTargetPageNumberChanged(int value)
    {
        if (_questionnaire != null && value >= 0 && value != _pageIndex) _ = MoveToPage(value);
    }

    /// <summary>
    /// Moving forward checks the current page first and stays on it while an entry is invalid; a
    /// locked assessment is not checked, as it can't be changed.
    /// </summary>
    private async Task MoveToPage(int index)
    {
        if (_questionnaire == null) return;

        if (index >= 0 && index < _questionnaire.PageCount && index != _pageIndex
            && (index < _pageIndex || _parameter.LockedAssesment || await ValidatePage(_pageIndex)))
        {
            ShowPage(index);
        }

        // Set back once the page-number picker has finished applying its own selection.
        await Task.Yield();
        TargetPageNumber = _pageIndex;
    }

    private void ShowPage(int index)
    {
        if (CurrentQuestionnairePage != null) CurrentQuestionnairePage.OnChildrenAnswerChanged -= OnPageContentChanged;

        _pageIndex = index;
        CurrentQuestionnairePage = Page(index);
        CurrentQuestionnairePage.OnChildrenAnswerChanged += OnPageContentChanged;
        CurrentQuestionnairePageItems.Clear();
        ShowItems(PageItems(CurrentQuestionnairePage));

        CurrentPageTitle = $"{index + 1}/{_questionnaire.PageCount}";
        TargetPageNumber = index;
        CurrentQuestionnairePager.IsPreviousVisible = index > 0;
        CurrentQuestionnairePager.NextTitle = IsLastPage
            ? AppResources.questionnaire_pager_finish
            : AppResources.questionnaire_pager_next;
        OnScrollToItem?.Invoke(this, new ScrollToIndexEventArgs(-1));
    }

    /// <summary>
    /// Only a group's change of the entries it shows alters the list; an answer alone does not.
    /// </summary>
    private void OnPageContentChanged(object sender, PropertyChangedEventArgs e)
    {
        if (sender is QuestionnaireGroup) ShowItems(PageItems(CurrentQuestionnairePage));
    }

    /// <summary>
    /// Groups are replaced by their entries: the main question, then the visible children.
    /// </summary>
    private static List<IQuestionnaireEntry> PageItems(QuestionnaireGroup group)
    {
        return group.SelectMany(entry => entry is QuestionnaireGroup inner
            ? PageItems(inner)
            : new List<IQuestionnaireEntry> { entry }).ToList();
    }

    /// <summary>
    /// Brings the list in line with the given entries while keeping those that stay, so their views
    /// (and the field being typed in) survive a group's change.
    /// </summary>
    private void ShowItems(List<IQuestionnaireEntry> items)
    {
        var shown = CurrentQuestionnairePageItems;
        for (var i = 0; i < items.Count; i++)
        {
            while (i < shown.Count && shown[i] != items[i] && !items.Contains(shown[i])) shown.RemoveAt(i);
            if (i == shown.Count || shown[i] != items[i]) shown.Insert(i, items[i]);
        }

        while (shown.Count > items.Count) shown.RemoveAt(shown.Count - 1);
    }

    /// <summary>
    /// Validates every entry the page shows, so each shows its error or warning; on an error the
    /// page is shown and scrolled to its first invalid entry.
    /// </summary>
    private async Task<bool> ValidatePage(int index)
    {
        var items = PageItems(Page(index));
        var firstInvalid = -1;
        for (var i = 0; i < items.Count; i++)
        {
            if (!await items[i].ValidateSelf() && firstInvalid == -1) firstInvalid = i;
        }

        if (firstInvalid == -1) return true;

        if (index != _pageIndex) ShowPage(index);
        OnScrollToItem?.Invoke(this, new ScrollToIndexEventArgs(firstInvalid));
        return false;
    }

    /// <summary>
    /// Checks every page, asks, saves the questionnaire as completed and returns to the modules. A
    /// locked assessment is only closed.
    /// </summary>
    private async Task SaveAndClose()
    {
        if (!_parameter.LockedAssesment)
        {
            for (var i = 0; i < _questionnaire.PageCount; i++)
            {
                if (!await ValidatePage(i)) return;
            }

            if (!await Shell.Current.DisplayAlertAsync(AppResources.dialog_save_title, AppResources.dialog_AreYouSureToSave,
                    AppResources.dialog_yes, AppResources.dialog_no)) return;

            if (!await Save(doComplete: true)) return;
            await DialogService.ShowToast(AppResources.dialog_save_questionnaire);
        }

        await Shell.Current.GoToAsync("..");
    }

    /// <summary>
    /// The update action of every question: saves the draft once the answers have rested for
    /// RaiConstants.Questionnaire.SaveDelay.
    /// </summary>
    private async Task SaveDraftAfterDelay()
    {
        if (_parameter.LockedAssesment) return;

        _saveDelay?.Cancel();
        var delay = _saveDelay = new CancellationTokenSource();
        try
        {
            await Task.Delay(RaiConstants.Questionnaire.SaveDelay, delay.Token);
        }
        catch (TaskCanceledException)
        {
            return;
        }

        await Save(doComplete: false);
    }

    /// <summary>
    /// Called when the app goes to the background.
    /// </summary>
    public async Task SaveOnBackground()
    {
        await Save(doComplete: false);
    }

    /// <summary>
    /// Copies every shown answer into its raw answer and saves all answers, as a draft or as
    /// completed. Saves run one after the other; a save covers any draft save still waiting. A
    /// locked assessment is never saved. Errors are shown, not thrown.
    /// </summary>
    internal async Task<bool> Save(bool doComplete)
    {
        if (_questionnaire == null || _parameter.LockedAssesment) return false;

        _saveDelay?.Cancel();
        if (doComplete) IsGlobalBusy = true;
        await _saveLock.WaitAsync();
        try
        {
            foreach (var question in _questionnaire.Root.Iterate().OfType<ITallevioSaveableQuestion>())
            {
                question.PrepareRawAnswer();
            }

            await _questionnaireService.SaveQuestionnaire(_rawQuestionnaire, _answers, _parameter, doComplete);
            return true;
        }
        catch (Exception e)
        {
            Log.Warn(e.ToString());
            await DialogService.ShowToast(e.Message);
            return false;
        }
        finally
        {
            _saveLock.Release();
            if (doComplete) IsGlobalBusy = false;
        }
    }
}
