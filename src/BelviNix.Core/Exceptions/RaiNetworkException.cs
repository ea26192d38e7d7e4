namespace BelviNix.Core.Exceptions;

/// <summary>
/// A server call that failed; the message is the text from AppResources to show the user.
/// </summary>
public class RaiNetworkException : Exception
{
    public RaiNetworkException(string message, Exception innerException = null) : base(message, innerException)
    {
    }
}
