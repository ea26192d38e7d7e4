/*
 * A question that also exposes its raw BasisAbklaerung answer and a method that prepares a
 * BasisAbklaerung to be saved.
 */
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;

namespace BelviNix.Core.Models.ViewItems.Questionnaire;

public interface ITallevioSaveableQuestion : ITallevioQuestion
{
    BasisAbklaerung RawAnswer { get; }

    BasisAbklaerung PrepareRawAnswer();
}
