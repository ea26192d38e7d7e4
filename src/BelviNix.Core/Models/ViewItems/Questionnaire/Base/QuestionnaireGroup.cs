using System.Collections;
using System.ComponentModel;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

/// <summary>
/// An ordered list of entries that is itself an entry. A change of its entries is passed up like an
/// answer change, so whoever shows the entries can refresh; while the events are deferred it is
/// passed up once, when the deferral ends.
/// </summary>
public class QuestionnaireGroup : QuestionnaireEntry, IEnumerable<IQuestionnaireEntry>
{
    private readonly List<IQuestionnaireEntry> _entries = new();

    public QuestionnaireGroup(IQuestionnaireEntry parent) : base(parent)
    {
    }

    public int Count => _entries.Count;

    public IQuestionnaireEntry this[int index] => _entries[index];

    public void Add(IQuestionnaireEntry entry)
    {
        _entries.Add(entry);
        OnEntriesChanged();
    }

    public void AddRange(IEnumerable<IQuestionnaireEntry> entries)
    {
        _entries.AddRange(entries);
        OnEntriesChanged();
    }

    public void Insert(int index, IQuestionnaireEntry entry)
    {
        _entries.Insert(index, entry);
        OnEntriesChanged();
    }

    public void Clear()
    {
        _entries.Clear();
        OnEntriesChanged();
    }

    /// <summary>
    /// Holds back the change events until the returned object is disposed.
    /// </summary>
    public IDisposable DeferEvents()
    {
        EventsBlocked = true;
        return new Deferral(this);
    }

    /// <summary>
    /// This group first, then each entry with everything below it.
    /// </summary>
    public override IEnumerable<IQuestionnaireEntry> Iterate()
    {
        return base.Iterate().Concat(_entries.SelectMany(entry => entry.Iterate()));
    }

    public IEnumerator<IQuestionnaireEntry> GetEnumerator() => _entries.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    private void OnEntriesChanged()
    {
        if (EventsBlocked)
        {
            EventsWaiting = true;
            return;
        }

        OnAnswerChanged(this, new PropertyChangedEventArgs(nameof(Count)));
    }

    private sealed class Deferral(QuestionnaireGroup group) : IDisposable
    {
        public void Dispose()
        {
            group.EventsBlocked = false;
            if (!group.EventsWaiting) return;

            group.EventsWaiting = false;
            group.OnEntriesChanged();
        }
    }
}
