/*
 * Accepts an integer inside an inclusive range and rejects null unless it is allowed. Failures
 * report the range bounds.
 */
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Localization;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Validators;

public class BetweenValidator : IValueValidator<int?>
{
    private readonly int _min;
    private readonly int _max;
    private readonly bool _allowNull;
    private readonly string _key;
    
    public BetweenValidator(int min, int max, bool allowNull, string key = null)
    {
        _min = min;
        _max = max;
        _allowNull = allowNull;
        _key = key ?? AppResources.questionnaire_validation_between;
    }
    
    public ValidationError Validate(int? value)
    {
        if (value != null)
        {
            var intValue = value.Value;
            // Both bounds are inclusive. With min 1 and max 10, the values 1 and 10 pass and 11
            // fails.
            if(intValue < _min || intValue > _max) return new ValidationError(_key, _min, _max);
        }
        else
        {
            if(!_allowNull) return new ValidationError(AppResources.questionnaire_validation_novalue);   
        }

        return null;
    }
}
