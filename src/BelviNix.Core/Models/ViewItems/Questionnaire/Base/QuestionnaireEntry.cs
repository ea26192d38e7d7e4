using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

/// <summary>
/// A node of the questionnaire tree. Answer changes travel up through the parents; an entry
/// without its own value is always valid.
/// </summary>
public abstract class QuestionnaireEntry : ObservableObject, IQuestionnaireEntry
{
    protected QuestionnaireEntry(IQuestionnaireEntry parent)
    {
        Parent = parent;
    }

    public IQuestionnaireEntry Parent { get; }

    public bool EventsBlocked { get; set; }

    public bool EventsWaiting { get; set; }

    /// <summary>
    /// Yields this entry alone; groups add their children.
    /// </summary>
    public virtual IEnumerable<IQuestionnaireEntry> Iterate()
    {
        yield return this;
    }

    public virtual void OnAnswerChanged(object sender, PropertyChangedEventArgs e)
    {
        Parent?.OnAnswerChanged(sender, e);
    }

    public virtual IEnumerable<ValidationError> ValidateValue() => [];

    public virtual Task<bool> ValidateSelf() => Task.FromResult(true);
}
