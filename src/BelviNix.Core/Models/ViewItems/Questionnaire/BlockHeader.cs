/*
 * Holds a questionnaire block's key and title and combines them into one display string. Equality
 * and hashing are value-based over the same fields, so two headers built from equal strings count
 * as the same header in comparisons and hashed collections.
 */
using Newtonsoft.Json;

namespace BelviNix.Core.Models.ViewItems.Questionnaire;

public class BlockHeader
{
    public BlockHeader(string key, string title)
    {
        Key = key;
        Title = title;
    }

    public string Key { get; }
    public string Title { get; }

    /// <summary>
    /// The key comes first, then a single space, then the title. Key "A1" and title "Intro" give
    /// "A1 Intro".
    /// </summary>
    public string HeaderString => Key + " " + Title;

    public override bool Equals(object obj)
    {
        return obj is BlockHeader header &&
               Key == header.Key &&
               Title == header.Title &&
               HeaderString == header.HeaderString;
    }

    public override int GetHashCode()
    {
        // Folds each field's hash into the running value by multiplying and adding, so field order
        // affects the result. EqualityComparer returns 0 for a null string instead of throwing.
        // Equal headers therefore always hash alike.
        var hashCode = -199650554;
        hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Key);
        hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Title);
        hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(HeaderString);
        return hashCode;
    }
}
