namespace BelviNix.Core.Enums;

/// <summary>
/// The questionnaire modules; each of the first four has its own question and answer table.
/// </summary>
public enum QuestionnaireType
{
    Admin,
    Hw,
    Mds,
    Mh,
    Adua
}
