namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

/// <summary>
/// A validation message: the localized text, formatted with its arguments.
/// </summary>
public class ValidationError
{
    private readonly string _text;
    private readonly object[] _arguments;

    public ValidationError(string text, params object[] arguments)
    {
        _text = text;
        _arguments = arguments;
    }

    public string Message => _arguments.Length == 0 ? _text : string.Format(_text, _arguments);

    public override string ToString() => Message;
}
