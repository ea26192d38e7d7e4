/*
 * Checks a birth date against a minimum age in whole years, measured at a reference date. A null
 * value fails unless it is allowed.
 */
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Localization;
using System;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Validators;

public class AgeValidator : IValueValidator<DateTime?>
{
    private readonly int _ageWarning;
    private readonly bool _allowNull;
    private readonly Func<DateTime> _dateProvider;
    private readonly string _key;

    public AgeValidator(int ageWarning, bool allowNull, Func<DateTime> dateProvider = null, string key = null)
    {
        _ageWarning = ageWarning;
        _allowNull = allowNull;
        // Without a provider the reference date is DateTime.Today, read anew on each validation.
        _dateProvider = dateProvider ?? (() => DateTime.Today);
        _key = key ?? AppResources.questionnaire_validation_between;
    }
    
    
    public ValidationError Validate(DateTime? value)
    {
        if (value != null)
        {
            var age = GetAge(value.Value);
            if (age < _ageWarning) return new ValidationError(_key, _ageWarning);
        }
        else
        {
            if(!_allowNull) return new ValidationError(AppResources.questionnaire_validation_novalue);   
        }

        return null;
    }

    private int GetAge(DateTime dateOfBirth)
    {
        var today = _dateProvider();
        // Packs each date into a yyyymmdd integer, so comparing month and day reduces to plain
        // subtraction.
        var currentInt = today.Year * 100 * 100 + today.Month * 100 + today.Day;
        var birthInt = dateOfBirth.Year * 100 * 100 + dateOfBirth.Month * 100 + dateOfBirth.Day;

        // Integer division keeps only full years. For example, today Y*10000+615 and birth
        // (Y-20)*10000+616 differ by 199999, giving 19 because the birthday is still one day away.
        // A birth date less than a year in the future gives 0, since division truncates toward
        // zero.
        return (currentInt - birthInt) / 10000;
    }
}
