/*
 * Integer codes 0 to 4 for question kinds; TextOutput is a null int?, so it equals none of them.
 */
namespace BelviNix.Core.Models.Database.User.Questionnaire;

public static class QuestionType
{
    public const int ShortFreeText = 0;
    public const int Integer = 1;
    public const int FloatingPoint = 2;
    public const int TextInput = 3;
    public const int Checkbox = 4;
    
    public static readonly int? TextOutput = null;
}
