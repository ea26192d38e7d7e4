namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

/// <summary>
/// Marks a property that holds a question's answer besides Value; a change of it counts as an
/// answer change.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class AnswerValueAttribute : Attribute
{
}
