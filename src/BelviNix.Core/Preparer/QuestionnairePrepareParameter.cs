/*
 * Bundles the inputs of one questionnaire preparation run. Every argument except the patient is
 * required non-null through SimpleContracts.NotNull when the object is built.
 */
using BelviNix.Core.Helpers;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using System;

namespace BelviNix.Core.Preparer;

public class QuestionnairePrepareParameter
{
    public RawQuestionnaire RawQuestionnaire { get; }
    public RawQuestionnaireAnswers Answers { get; }
    public Client Patient { get; }
    /// <summary>
    /// Guaranteed non-null by the constructor, so consumers can invoke it without a check.
    /// </summary>
    public Action UpdateAction { get; }
    public Staff StaffObject { get; }

    public QuestionnairePrepareParameter(RawQuestionnaire rawQuestionnaire, RawQuestionnaireAnswers answers, Client patient, Action updateAction, Staff staffObject)
    {
        RawQuestionnaire = SimpleContracts.NotNull(rawQuestionnaire);
        Answers = SimpleContracts.NotNull(answers);
        Patient = patient; // can be null
        UpdateAction = SimpleContracts.NotNull(updateAction);
        StaffObject = SimpleContracts.NotNull(staffObject);
    }
}
