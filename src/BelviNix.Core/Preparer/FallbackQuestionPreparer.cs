/*
 * Decorates another preparer with a default. When the inner preparer returns null, one blueprint
 * is chosen from the question's Fragetyp instead. An empty sequence is not null, so it passes
 * through unchanged. Types with no default are logged as a warning and still give null, so callers
 * of Prepare must handle a null result.
 */
using System.Collections.Generic;
using BelviNix.Core.Helpers;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using QuestionnaireFloatInput = BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireFloatInput;
using QuestionnaireRadioButton = BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireRadioButton;
using QuestionnaireSingleCheckbox = BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireSingleCheckbox;
using QuestionnaireTextInput = BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput;
using QuestionnaireTextOutput = BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextOutput;
using TALLEVIOMobile.Infrastructure.Services;

namespace BelviNix.Core.Preparer;

public class FallbackQuestionPreparer : IQuestionPreparer
{
    private readonly IQuestionPreparer _preparer;

    public FallbackQuestionPreparer(IQuestionPreparer preparer)
    {
        _preparer = SimpleContracts.NotNull(preparer);
    }

    public IEnumerable<IQuestionnaireEntryBlueprint> Prepare(BasisFrage rawQuestion,
                                                             BasisAbklaerung rawAnswer,
                                                             QuestionnairePrepareParameter parameter)
    {
        // The fallback is only built when the wrapped preparer produced nothing at all. For
        // example, an IdMappedQuestionPreparer with no entry for the question's Id returns null.
        return _preparer.Prepare(rawQuestion, rawAnswer, parameter) ?? Fallback(rawQuestion);
    }

    private IEnumerable<IQuestionnaireEntryBlueprint> Fallback(BasisFrage rawQuestion)
    {
        // Text output is the only default that receives the raw question itself; every blueprint
        // built in the switch below is created without it.
        if (rawQuestion.Fragetyp == QuestionType.TextOutput)
        {
            return new List<IQuestionnaireEntryBlueprint>
            { new QuestionnaireTextOutput.Blueprint(rawQuestion) };
        }

        switch (rawQuestion.Fragetyp)
        {
            // Short free text and text input map to the same blueprint type and differ only in the
            // first constructor argument, false versus true.
            case QuestionType.ShortFreeText:
                return new List<IQuestionnaireEntryBlueprint>
                { new QuestionnaireTextInput.Blueprint(false, 0) };
            case QuestionType.TextInput:
                return new List<IQuestionnaireEntryBlueprint>
                { new QuestionnaireTextInput.Blueprint(true, 0) };
            case QuestionType.Integer:
                return new List<IQuestionnaireEntryBlueprint>
                { new QuestionnaireRadioButton.Blueprint() };
            case QuestionType.FloatingPoint:
                return new List<IQuestionnaireEntryBlueprint>
                { new QuestionnaireFloatInput.Blueprint() };
            case QuestionType.Checkbox:
                return new List<IQuestionnaireEntryBlueprint>
                { new QuestionnaireSingleCheckbox.Blueprint() };
            // Types without a case here fall out of the switch to the null return below.
            default:
                TallevioLoggingService.Instance.Warn(
                    $"Cannot create question for question type '{rawQuestion.Fragetyp}'!"
                );
                break;
        }

        return null;
    }
}
