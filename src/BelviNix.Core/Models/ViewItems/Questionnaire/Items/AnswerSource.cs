/*
 * Maps an answer record to one of its string columns, so a question can read and write that column
 * without naming it.
 */
using BelviNix.Core.Models.Database.User.Questionnaire;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;

public class AnswerSource
{
    public string WhoAmI;
    /// <summary>
    /// Each of these static properties builds a new instance on every read. The class does not
    /// override Equals, so two reads of the same property are not equal by ==. WhoAmI carries the
    /// column name and can be compared instead.
    /// </summary>
    public static AnswerSource Wert => new AnswerSource("Wert", (answer) => answer.Wert, (answer,value) => answer.Wert = value);
    public static AnswerSource Extension1 => new AnswerSource("Extension1", (answer) => answer.Extension1, (answer,value) => answer.Extension1 = value);
    public static AnswerSource Extension2 => new AnswerSource("Extension2", (answer) => answer.Extension2, (answer,value) => answer.Extension2 = value);
    public static AnswerSource Extension3 => new AnswerSource("Extension3", (answer) => answer.Extension3, (answer,value) => answer.Extension3 = value);
    public static AnswerSource Extension4 => new AnswerSource("Extension4", (answer) => answer.Extension4, (answer,value) => answer.Extension4 = value);

    public Func<BasisAbklaerung, string> Source { get; }
    public Action<BasisAbklaerung, string> Target { get; }

    public AnswerSource(string whoAmI, Func<BasisAbklaerung, string> source, Action<BasisAbklaerung, string> target)
    {
        WhoAmI = whoAmI;
        Source = source;
        Target = target;
    }

    /// <summary>
    /// Get and Set call the stored delegates directly. For the predefined sources a null answer
    /// throws when the lambda dereferences it.
    /// </summary>
    public string Get(BasisAbklaerung answer)
    {
        return Source(answer);
    }

    public void Set(BasisAbklaerung answer, string value)
    {
        Target(answer, value);
    }
}
