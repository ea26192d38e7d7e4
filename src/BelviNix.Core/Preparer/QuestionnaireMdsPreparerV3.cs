/*
 * Prepares the third version of the MDS questionnaire, using the same RaiAbklaerungMds answer type
 * as QuestionnaireMdsPreparer but different question codes and ids. Patient names are not copied
 * in a PrepareRawAnswer override. Instead, the code pairs A1a/iA1c and A1b/iA1a get the
 * LastNameToExt1 and FirstNameToExt1 blueprints. Only PrepareBlueprint is overridden, adding
 * UseExtension1 for ids in extension1Fields after the base blueprint is built.
 */
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;
using BelviNix.Core.Preparer.QuestionMatcher;
using BelviNix.Core.Preparer.QuestionMatcher.ContentTypeMatcher;

namespace BelviNix.Core.Preparer;

public class QuestionnaireMdsPreparerV3 : QuestionnaireBasePreparer<RaiAbklaerungMds>
{
    /// <summary>
    /// Ids here follow this version's numbering, so 1 and 2 are Extension1 fields rather than the
    /// id-mapped name questions of the older MDS preparer.
    /// </summary>
    private readonly HashSet<long> extension1Fields = new()
    {
        1, 2, 7, 8, 9, 11, 12, 13, 16, //Abklärung

        314 //Sonstige
    };

    /// <summary>
    /// The id map holds only question 315; K1a and K1b reuse the bounds and the l1a and l1b
    /// messages of L1a and L1b, and the two name entries are each keyed by a pair of codes.
    /// </summary>
    public QuestionnaireMdsPreparerV3()
        : base(new FallbackQuestionPreparer(
            new OverwritableQuestionPreparer(
                new IdMappedQuestionPreparer
                {
                    [315] = new ActionQuestionPreparer(Blueprints.DateAndText)
                },
                new QuestionCustomizerPreparer
                {
                    ["K1a"] = new ActionQuestionPreparer(Blueprints.NumberBetweenWarning(
                        100,
                        190,
                        false,
                        AppResources.questionnaire_mds_validation_l1a)),
                    ["K1b"] = new ActionQuestionPreparer(Blueprints.NumberBetweenWarning(
                        40,
                        100,
                        false,
                        AppResources.questionnaire_mds_validation_l1b)),
                    [("A1a", "iA1c")] = new ActionQuestionPreparer(Blueprints.LastNameToExt1),
                    [("A1b", "iA1a")] = new ActionQuestionPreparer(Blueprints.FirstNameToExt1),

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

    protected override void PrepareBlueprint(
        IQuestionnaireEntryBlueprint item,
        BasisFrage rawQuestion,
        BasisAbklaerung? rawAnswer
    )
    {
        // Base first, so UseExtension1 acts on the finished blueprint.
        base.PrepareBlueprint(item, rawQuestion, rawAnswer);

        // Only TallevioQuestionBlueprint items can be routed to Extension1.
        if (item is TallevioQuestionBlueprint getterSetterBlueprint)
        {
            UseExtension1(getterSetterBlueprint, rawQuestion, extension1Fields);
        }
    }
}
