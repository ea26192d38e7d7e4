using System.Text.RegularExpressions;
using BelviNix.Core.Models.Database.User.Questionnaire;

namespace BelviNix.Core.Extensions;

/// <summary>
/// Reads a question's titles, answer items and content type from its raw fields.
/// Inhalt holds the content: a range of answer values such as "1-4", a list such as "0,1,8", either
/// with ",+text" when a free text belongs to it, or one of the keywords "date", "datetime",
/// "date,+text", "text", "longtext", "digit", "float", "int,+text", "cm", "kg" and "g".
/// Text2 and Text3 together hold the answer labels, separated by ";".
/// </summary>
public static class BasisFrageExtensions
{
    private const string TextSuffix = ",+text";
    private static readonly Regex RangePattern = new(@"^(\d+)-(\d+)$");

    private static readonly Dictionary<string, ContentType> Keywords = new(StringComparer.OrdinalIgnoreCase)
    {
        ["date"] = ContentType.Date,
        ["datetime"] = ContentType.Datetime,
        ["date" + TextSuffix] = ContentType.DateAndText,
        ["text"] = ContentType.Text,
        ["longtext"] = ContentType.Longtext,
        ["digit"] = ContentType.SingleDigitInteger,
        ["float"] = ContentType.Float,
        ["int" + TextSuffix] = ContentType.IntAndText,
        ["cm"] = ContentType.Cm,
        ["kg"] = ContentType.Kg,
        ["g"] = ContentType.Gram,
    };

    public static ContentType GetContentType(this BasisFrage question)
    {
        var inhalt = question.Inhalt?.Trim();
        if (string.IsNullOrEmpty(inhalt)) return ContentType.Empty;
        if (Keywords.TryGetValue(inhalt, out var keyword)) return keyword;

        var withText = inhalt.EndsWith(TextSuffix, StringComparison.OrdinalIgnoreCase);
        var values = withText ? inhalt[..^TextSuffix.Length] : inhalt;

        if (RangePattern.IsMatch(values)) return withText ? ContentType.RangeAndText : ContentType.Range;

        var count = values.Split(',', StringSplitOptions.RemoveEmptyEntries).Length;
        if (count == 0) return ContentType.Unknown;
        if (withText) return ContentType.RasterAndText;
        return question.Raster.HasValue && question.Raster != count ? ContentType.RasterInhaltMismatch : ContentType.Raster;
    }

    /// <summary>
    /// The heading followed by the item code, e.g. "Birth date (AA11)"; "()" when both are empty.
    /// </summary>
    public static string CompleteTitle(this BasisFrage question) => $"{question.Ueberschrift} ({question.Item})";

    /// <summary>
    /// Title of the text part of a question that also holds a date.
    /// </summary>
    public static string CompleteTitleForText(this BasisFrage question) => $"{question.Text1} ({question.Item})";

    public static string CompleteAnswerDescription(this BasisFrage question) => question.Text1 ?? string.Empty;

    public static string[] Text2Text3AsRadioQuestionItems(this BasisFrage question)
    {
        return string.Join(";", question.Text2, question.Text3)
                     .Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    }

    public static int Text2Text3RadioAnswerCount(this BasisFrage question) => question.Text2Text3AsRadioQuestionItems().Length;

    public static int InhaltRadioAnswerCount(this BasisFrage question) => question.AnswerValues().Length;

    /// <summary>
    /// The answer values Inhalt lists, without the free text marker: "1-3,+text" gives 1, 2 and 3.
    /// </summary>
    public static string[] AnswerValues(this BasisFrage question)
    {
        var inhalt = question.Inhalt?.Trim() ?? string.Empty;
        if (inhalt.EndsWith(TextSuffix, StringComparison.OrdinalIgnoreCase)) inhalt = inhalt[..^TextSuffix.Length];

        var range = RangePattern.Match(inhalt);
        if (range.Success)
        {
            var first = int.Parse(range.Groups[1].Value);
            var last = int.Parse(range.Groups[2].Value);
            return Enumerable.Range(first, Math.Max(last - first + 1, 0)).Select(i => i.ToString()).ToArray();
        }

        if (question.GetContentType() is not (ContentType.Raster or ContentType.RasterAndText or ContentType.RasterInhaltMismatch))
            return [];

        return inhalt.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    }
}
