/*
 * Receives a QuestionnaireParameter through Shell navigation and loads the client's assessments
 * for its questionnaire type each time the page appears. It passes the same parameter on to the
 * survey with the chosen assessment.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Models;
using BelviNix.Core.ViewModels.Base;

namespace BelviNix.Core.ViewModels;

/// <summary>
/// The assessments a module can be filled in for: the first one for a client without answers, the
/// follow-ups otherwise.
/// </summary>
public partial class SurveyAssessmentViewModel : BelviNixBaseViewModel, IQueryAttributable
{
    private readonly IQuestionnaireService _questionnaireService;
    private readonly IClientDataProviderService _clientService;
    private QuestionnaireParameter _parameter;

    [ObservableProperty] private string _clientName;
    [ObservableProperty] private QuestionnaireAssessement _selectedAssessement;

    public ObservableCollection<QuestionnaireAssessement> Items { get; } = new();

    public SurveyAssessmentViewModel(ITallevioDialogService dialogService, IQuestionnaireService questionnaireService,
        IClientDataProviderService clientService) : base(dialogService)
    {
        _questionnaireService = questionnaireService;
        _clientService = clientService;
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // The key must be present; a missing key or a value of another type throws here.
        _parameter = (QuestionnaireParameter)query[Routes.ParameterKey];
    }

    public override async Task ViewAppearing()
    {
        await base.ViewAppearing();
        // Nothing to load until navigation has delivered a parameter.
        if (_parameter == null) return;

        var client = await _parameter.GetClient(_clientService);
        ClientName = client.FullName;

        var assessments = await _questionnaireService.GetAssessments(client.PatientId, _parameter.QuestionnaireType);
        // Cleared before refilling, so returning to the page does not duplicate the list.
        Items.Clear();
        foreach (var assessment in assessments)
        {
            Items.Add(assessment);
        }
    }

    /// <summary>
    /// Leaves this modal page and opens the survey for the chosen assessment in one navigation.
    /// </summary>
    [RelayCommand]
    private async Task ItemClicked(QuestionnaireAssessement assessment)
    {
        if (assessment == null) return;

        // The received parameter object is changed in place and handed on, so the survey gets the
        // client and questionnaire set by the previous page plus this assessment.
        _parameter.WithAssessment(assessment.Id).WithEditableAssessment();
        await Shell.Current.GoToAsync("../" + Routes.Survey,
            new Dictionary<string, object> { [Routes.ParameterKey] = _parameter });
    }
}
