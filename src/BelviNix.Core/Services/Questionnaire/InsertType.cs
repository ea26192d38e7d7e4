/*
 * Chooses between a plain insert and insert-or-replace when writing rows.
 */
namespace BelviNix.Core.Services.Questionnaire;

public enum InsertType
{
    Insert,
    InsertOrReplace
}
