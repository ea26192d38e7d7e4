/*
 * The float version of the inclusive range check. Null is rejected unless allowed, and failures
 * carry both bounds.
 */
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Localization;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Validators;

public class BetweenValidatorFloat : IValueValidator<float?>
{
    private readonly float _min;
    private readonly float _max;
    private readonly bool _allowNull;
    private readonly string _key;
    
    public BetweenValidatorFloat(float min, float max, bool allowNull, string key = null)
    {
        _min = min;
        _max = max;
        _allowNull = allowNull;
        _key = key ?? AppResources.questionnaire_validation_between;
    }
    
    public ValidationError Validate(float? value)
    {
        if (value != null)
        {
            var floatValue = value.Value;
            // Both ends are inclusive. With min 0.5 and max 2, the value 2.0 passes and 2.01
            // fails.
            if(floatValue < _min || floatValue > _max) return new ValidationError(_key, _min ,_max);
        }
        else
        {
            if(!_allowNull) return new ValidationError(AppResources.questionnaire_validation_novalue);   
        }

        return null;
    }
}
