/*
 * Checks one value of type TValue, returning a ValidationError result.
 */
namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

public interface IValueValidator<TValue>
{
    ValidationError Validate(TValue value);
}
