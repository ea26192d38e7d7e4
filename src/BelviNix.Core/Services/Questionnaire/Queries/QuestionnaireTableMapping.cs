/*
 * Resolves, for one questionnaire type, the SQLite table mappings of its question table and its
 * answers table. The static methods map each of the four handled types to entity classes and throw
 * InvalidEnumArgumentException for any other value. Initialize asks the connection for both
 * mappings. It must finish before Mapping or FilledMapping is read, because both start as null
 * despite their non-nullable type.
 */
using System.ComponentModel;
using BelviNix.Core.Enums;
using BelviNix.Core.Extensions;
using BelviNix.Core.Models.Database.User.Questionnaire;
using SQLite;

namespace BelviNix.Core.Services.Questionnaire.Queries;

public class QuestionnaireTableMapping
{
    public TableMapping Mapping { get; private set; } = null!;

    /// <summary>
    /// Mapping of the answers table. QuestionnaireFilledStateQuery takes its table name and column
    /// names from it.
    /// </summary>
    public TableMapping FilledMapping { get; private set; } = null!;

    public async Task Initialize(SQLiteAsyncConnection c, QuestionnaireType type)
    {
        // The two lookups run one after the other. If the second throws, Mapping is already
        // replaced while FilledMapping keeps its earlier value.
        Mapping = await c.GetMappingAsync(GetQuestionnaireDatabaseType(type));
        FilledMapping = await c.GetMappingAsync(GetQuestionnaireAnswersDatabaseType(type));
    }

    public static Type GetQuestionnaireDatabaseType(QuestionnaireType type)
    {
        switch (type)
        {
            case QuestionnaireType.Admin:
                return typeof(RaiAdminFrage);
            case QuestionnaireType.Mds:
                return typeof(RaiMdsFrage);
            case QuestionnaireType.Hw:
                return typeof(RaiHwFrage);
            case QuestionnaireType.Mh:
                return typeof(RaiMhFrage);
            default:
                throw new InvalidEnumArgumentException(nameof(type), (int)type, typeof(QuestionnaireType));
        }
    }

    public static Type GetQuestionnaireAnswersDatabaseType(QuestionnaireType type)
    {
        switch (type)
        {
            case QuestionnaireType.Admin:
                return typeof(RaiAbklaerungAdmin);
            case QuestionnaireType.Mds:
                return typeof(RaiAbklaerungMds);
            case QuestionnaireType.Hw:
                return typeof(RaiAbklaerungHw);
            case QuestionnaireType.Mh:
                return typeof(RaiAbklaerungMh);
            default:
                throw new InvalidEnumArgumentException(nameof(type), (int)type, typeof(QuestionnaireType));
        }
    }
}
