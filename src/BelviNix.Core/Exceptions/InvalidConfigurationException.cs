namespace BelviNix.Core.Exceptions;

/// <summary>
/// Raised when a question's data does not fit the view or blueprint chosen for it.
/// </summary>
public class InvalidConfigurationException : Exception
{
    public InvalidConfigurationException(string message) : base(message)
    {
    }
}
