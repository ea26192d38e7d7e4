/*
 * Declares the patient questionnaire workflow, keyed by patient id and QuestionnaireType. A caller
 * can list the active types, fetch assessments and selectable questionnaires, then load a raw
 * questionnaire definition with either its raw answers or its locked Abklaerungen. Saving takes
 * the definition and answers back together, with a QuestionnaireParameter and a doComplete flag.
 */
using BelviNix.Core.Enums;
using BelviNix.Core.Models;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Services.Questionnaire;

namespace BelviNix.Core.Interfaces;

public interface IQuestionnaireService
{
    List<QuestionnaireType> ActiveQuestionnaireTypes { get; }

    Task<List<QuestionnaireAssessement>> GetAssessments(long patientId, QuestionnaireType questionnaireType);
    Task<List<SelectableQuestionnaire>> LoadSelectableQuestionnaires(long patientId);
    Task<SelectableQuestionnaire> LoadSelectableQuestionnaire(long patientId, QuestionnaireType questionnaireType);

    Task<RawQuestionnaire> LoadQuestionnaire(QuestionnaireType questionnaireType);

    Task<RawQuestionnaireAnswers> LoadAnswers(QuestionnaireType questionnaireType, long patientId);

    Task<RawQuestionnaireAnswers> LoadLockedAbklaerungen(QuestionnaireType questionnaireType,
        long patientId);

    Task SaveQuestionnaire(
        RawQuestionnaire questionnaire,
        RawQuestionnaireAnswers answers,
        QuestionnaireParameter parameter, bool doComplete);
}
