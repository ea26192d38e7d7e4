/*
 * Receives the client through the parameter and lists that client's questionnaires with translated
 * titles. On a selection it builds a fresh parameter and picks the next page from the
 * questionnaire's state.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BelviNix.Core.Enums;
using BelviNix.Core.Helpers;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Models;
using BelviNix.Core.Services.Questionnaire;
using BelviNix.Core.ViewModels.Base;

namespace BelviNix.Core.ViewModels;

/// <summary>
/// The questionnaire modules of one client with their state; opening a module leads to the choice
/// of assessment or straight to the survey.
/// </summary>
public partial class SurveyTypesViewModel : BelviNixBaseViewModel, IQueryAttributable
{
    private readonly IQuestionnaireService _questionnaireService;
    private readonly IClientDataProviderService _clientService;
    private QuestionnaireParameter _parameter;

    [ObservableProperty] private string _clientName;

    public ObservableCollection<SelectableQuestionnaireViewModel> Items { get; } = new();

    public SurveyTypesViewModel(ITallevioDialogService dialogService, IQuestionnaireService questionnaireService,
        IClientDataProviderService clientService) : base(dialogService)
    {
        _questionnaireService = questionnaireService;
        _clientService = clientService;
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // Navigation must supply this key with a QuestionnaireParameter, or the lookup or cast
        // throws.
        _parameter = (QuestionnaireParameter)query[Routes.ParameterKey];
    }

    /// <summary>
    /// Reloads the modules each time the page appears, so a draft saved meanwhile shows as
    /// unfinished.
    /// </summary>
    public override async Task ViewAppearing()
    {
        await base.ViewAppearing();
        if (_parameter == null) return;

        var client = await _parameter.GetClient(_clientService);
        ClientName = client.FullName;

        var questionnaires = await _questionnaireService.LoadSelectableQuestionnaires(client.PatientId);
        Items.Clear();
        foreach (var questionnaire in questionnaires)
        {
            // The displayed title comes from the type together with the version.
            Items.Add(new SelectableQuestionnaireViewModel(questionnaire,
                QuestionnaireTitle.GetTranslation(questionnaire.Type, questionnaire.Version)));
        }
    }

    [RelayCommand]
    private async Task ItemSelected(SelectableQuestionnaireViewModel item)
    {
        if (item == null) return;

        // A new parameter is built each time, so the one this page received is not changed and a
        // later selection starts clean.
        var parameter = new QuestionnaireParameter()
                        .WithClient(await _parameter.GetClient(_clientService))
                        .WithQuestionnaire(item.Questionnaire);
        var route = Routes.Survey;
        switch (item.Questionnaire.State)
        {
            case QuestionnaireState.Unfinished:
                // The draft's answers carry their assessment already.
                parameter.WithClearedAssessment().WithEditableAssessment();
                break;
            case QuestionnaireState.Locked:
                // A locked module opens straight into the survey as read-only, with no assessment
                // chosen.
                parameter.WithClearedAssessment().WithLockedAssessment();
                break;
            default:
                // Every other state first asks which assessment to fill in.
                route = Routes.SurveyAssessment;
                break;
        }

        // The relative route pushes onto the stack, so closing the survey or assessment page
        // returns here and ViewAppearing reloads the states.
        await Shell.Current.GoToAsync(route, new Dictionary<string, object> { [Routes.ParameterKey] = parameter });
    }
}
