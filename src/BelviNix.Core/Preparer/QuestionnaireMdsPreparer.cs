/*
 * Prepares the MDS questionnaire for RaiAbklaerungMds answers, built the same way as the HW
 * preparer: an id map and a customizer table are wrapped in OverwritableQuestionPreparer and
 * FallbackQuestionPreparer and passed to the base. The id map covers questions 1, 2 and 202 to
 * 207, while codes such as L1a, L1b, P1 and S2 and the content-type matchers cover the rest.
 * Question 1 receives the patient's first and last name after the base prepares the raw answer.
 * Ids in _extension1Fields go to UseExtension1 once the base has built each blueprint.
 */
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;
using static BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireDateInput;
using BelviNix.Core.Preparer.QuestionMatcher;
using BelviNix.Core.Preparer.QuestionMatcher.ContentTypeMatcher;

namespace BelviNix.Core.Preparer;

public class QuestionnaireMdsPreparer : QuestionnaireBasePreparer<RaiAbklaerungMds>
{
    /// <summary>
    /// Ids 206 and 207 are also in the constructor's id map, so they get their id-mapped blueprint
    /// and are then checked by UseExtension1 as well.
    /// </summary>
    private readonly HashSet<long> _extension1Fields = new()
    {
        60, 61, 62, 63, 64, 65, 66, 67, 68, // Abklaerung
        102, 103, 104, // Patient
        175, // Datum
        203, 204, 206, 207, // Utilities

        235 // Sonstige
    };

    /// <summary>
    /// Question 2 gets a bare new Blueprint(), and 202 and 205 share AutfillDate; L1a and L1b each
    /// pass their bounds, a false flag and their own localized validation message to
    /// NumberBetweenWarning.
    /// </summary>
    public QuestionnaireMdsPreparer()
        : base(
            new FallbackQuestionPreparer(
                new OverwritableQuestionPreparer(
                    new IdMappedQuestionPreparer
                    {
                        [1] = new ActionQuestionPreparer(Blueprints.SurnameLastnameFallnummer),
                        [2] = new ActionQuestionPreparer(new Blueprint()),

                        [207] = new ActionQuestionPreparer(Blueprints.PersonalFunctionAduaMds),
                        [206] = new ActionQuestionPreparer(Blueprints.Signature),
                        [202] = new ActionQuestionPreparer(Blueprints.AutfillDate),
                        [205] = new ActionQuestionPreparer(Blueprints.AutfillDate)
                    },
                    new QuestionCustomizerPreparer
                    {
                        ["L1a"] = new ActionQuestionPreparer(Blueprints.NumberBetweenWarning(
                            100,
                            190,
                            false,
                            AppResources.questionnaire_mds_validation_l1a)),
                        ["L1b"] = new ActionQuestionPreparer(Blueprints.NumberBetweenWarning(
                            40,
                            100,
                            false,
                            AppResources.questionnaire_mds_validation_l1b)),
                        ["P1"] = new ActionQuestionPreparer(Blueprints.SingleDigitMedicinIntInput),
                        ["S2"] = new ActionQuestionPreparer(Blueprints.Signature),

                        [new DetailedDefinitionMatcher()] = new ActionQuestionPreparer(Blueprints.DetailedDefinition),
                        [new EmptyTitleMatcher()] = new SkipQuestionPreparer(),

                        [new LongtextMatcher()] = new ActionQuestionPreparer(Blueprints.FreeText(500)),
                        [new DatetimeMatcher()] = new ActionQuestionPreparer(Blueprints.DateTime),
                        [new DateQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.Date),
                        [new DateTextMatcher()] = new ActionQuestionPreparer(Blueprints.DateAndText),
                        [new IntegerQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.SingleDigitInt),
                        [new FloatQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.FloatInput),
                        [new RadioButtonAndTextQuestionMatcher()] = new ActionQuestionPreparer(
                            Blueprints.RadiobuttonAndText)
                    })))
    {
    }

    protected override void PrepareRawAnswer(
        BasisFrage rawQuestion,
        BasisAbklaerung rawAnswer,
        QuestionnairePrepareParameter parameter
    )
    {
        // Runs before the patient names are set so the assignments below are the final values for
        // question 1.
        base.PrepareRawAnswer(rawQuestion, rawAnswer, parameter);

        if (rawQuestion.Id == 1)
        {
            // The names come from parameter.Patient, not from the stored answer.
            rawAnswer.Extension1 = parameter.Patient.Firstname;
            rawAnswer.Extension2 = parameter.Patient.Lastname;
            rawAnswer.Fallnummer = rawAnswer.Fallnummer;
        }
    }

    protected override void PrepareBlueprint(
        IQuestionnaireEntryBlueprint item,
        BasisFrage rawQuestion,
        BasisAbklaerung? rawAnswer
    )
    {
        // The base blueprint is built before Extension1 routing is applied.
        base.PrepareBlueprint(item, rawQuestion, rawAnswer);

        // Only TallevioQuestionBlueprint items can be routed to Extension1.
        if (item is TallevioQuestionBlueprint getterSetterBlueprint)
        {
            UseExtension1(getterSetterBlueprint, rawQuestion, _extension1Fields);
        }
    }
}
