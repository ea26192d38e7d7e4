/*
 * Yields no blueprints, so a question routed here produces no entry. It returns an empty sequence,
 * not null.
 */
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using System.Collections.Generic;
using System.Linq;

namespace BelviNix.Core.Preparer;

public class SkipQuestionPreparer : IQuestionPreparer
{
    public IEnumerable<IQuestionnaireEntryBlueprint> Prepare(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter)
    {
        return Enumerable.Empty<IQuestionnaireEntryBlueprint>();
    }
}
