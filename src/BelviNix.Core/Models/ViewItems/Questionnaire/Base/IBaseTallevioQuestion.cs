/*
 * Typed question contract: a Value, its current Error, and a validation that yields errors.
 */
namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

public interface IBaseTallevioQuestion<TValue>
{
    TValue Value { get; set; }

    ValidationError Error { get; set; }

    IEnumerable<ValidationError> ValidateValue();
}
