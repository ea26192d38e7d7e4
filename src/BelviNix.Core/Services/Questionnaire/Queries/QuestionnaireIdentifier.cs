/*
 * Pairs a questionnaire type with an integer id. Both values are set once in the constructor and
 * cannot change afterwards.
 */
using BelviNix.Core.Enums;
using BelviNix.Core.Extensions;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Services.Questionnaire.Queries;
using SQLite;

namespace BelviNix.Core.Services.Questionnaire.Queries;

public class QuestionnaireIdentifier
{
    public QuestionnaireType Type { get; }
    public int Id { get; }

    public QuestionnaireIdentifier(QuestionnaireType type, int id)
    {
        Type = type;
        Id = id;
    }
}
