/*
 * A change-notifying node of the questionnaire tree, with its parent, an iteration of entries, an
 * answer-change handler, blocked and waiting event flags, and validation.
 */
using System.ComponentModel;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

public interface IQuestionnaireEntry : INotifyPropertyChanged
{
    IQuestionnaireEntry Parent { get; }
    IEnumerable<IQuestionnaireEntry> Iterate();

    void OnAnswerChanged(object sender, PropertyChangedEventArgs e);

    bool EventsBlocked { get; set; }
    bool EventsWaiting { get; set; }

    IEnumerable<ValidationError> ValidateValue();

    Task<bool> ValidateSelf();
}
