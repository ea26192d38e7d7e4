/*
 * Wraps a root page with a questionnaire type. It answers whether the questionnaire is finished,
 * judged by one saved answer's transfer code. It also finds the first saveable entry whose
 * question matches a matcher, and logs a warning when no entry matches.
 */
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;
using BelviNix.Core.Preparer.QuestionMatcher;
using TALLEVIOMobile.Infrastructure.Services;
using System;
using System.Linq;
using BelviNix.Core.Enums;

namespace BelviNix.Core.Models.ViewItems.Questionnaire;

public class TallevioQuestionnaire : BaseQuestionnaire
{
    public TallevioQuestionnaire(QuestionnaireType type, QuestionnairePage root) : base(root)
    {
        Type = type;
    }

    public QuestionnaireType                         Type { get; }
    public new QuestionnairePage                     Root => (QuestionnairePage)base.Root;
    public int                                      PageCount => Root.Count;

    public bool IsCompleted()
    {
        // Takes the first saveable question that Iterate yields. A questionnaire with no saveable
        // questions counts as completed.
        var lastField = Root.Iterate().OfType<ITallevioSaveableQuestion>().FirstOrDefault();
        if (lastField == null) return true;
        
        var lastAnswerCode = lastField.RawAnswer.Codtr;
        return lastAnswerCode is TransferCode.Questionnaire.COMPLETE or TransferCode.Questionnaire.COMPLETE_AND_READY_TO_SYNC;
    }
    
    internal T FindField<T>(IQuestionMatcher matcher) where T : class, IQuestionnaireEntry
    {
        // An entry must both be of type T and be a saveable question before the matcher is asked.
        // Entries failing either test are skipped, and null is returned when nothing qualifies.
        var retval = Root.Iterate().OfType<T>().FirstOrDefault(item => item is ITallevioSaveableQuestion field && matcher.Matches(field.RawQuestion));
        if (retval == null)
        {
            TallevioLoggingService.Instance.Warn($"Could not find date field {matcher}!");
        }

        return retval;
            
    }
}
