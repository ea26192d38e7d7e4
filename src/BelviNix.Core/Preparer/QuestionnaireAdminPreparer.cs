/*
 * Builds the admin questionnaire by sending each raw question first to an ID map for questions 1,
 * 2, 10 and 11. If that yields nothing, the question goes to an ordered table of content-type and
 * code matchers, and FallbackQuestionPreparer wraps both. After the base class has assembled the
 * questionnaire, Prepare links two pairs of date questions with validators. The order of the
 * matcher entries matters, because the first matching entry decides the blueprint.
 */
using BelviNix.Core.Extensions;
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;
using static BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireDateInput;
using BelviNix.Core.Preparer.QuestionMatcher;
using BelviNix.Core.Preparer.QuestionMatcher.ContentTypeMatcher;
using Blueprints = BelviNix.Core.Models.ViewItems.Questionnaire.Items.Blueprints;

namespace BelviNix.Core.Preparer;

public class QuestionnaireAdminPreparer : QuestionnaireBasePreparer<RaiAbklaerungAdmin>
{
    private readonly HashSet<long> _extension1Fields = [3, 4, 5, 6, 7, 9, 10, 11, 14, 16, 20, 21, 32, 36, 37, 38, 43, 44, 45, 50, 51, 52, 56, 57, 58, 62, 63, 64, 68, 69, 70, 76, 89, 109, 137, 138, 141, 144, 145, 147];

    /// <summary>
    /// OverwritableQuestionPreparer asks the ID map first, so a non-null result for a mapped ID
    /// takes precedence over every matcher below, including the empty-title skip. Within the
    /// matcher table, EmptyTitleMatcher comes first, so untitled questions are skipped before any
    /// content-type check. The BB51 and GG1 code entries apply only if none of the content-type
    /// matchers above them accepts the question, and the GG1 codes are checked before
    /// DateQuestionMatcher.
    /// </summary>
    public QuestionnaireAdminPreparer()
        : base(new FallbackQuestionPreparer(new OverwritableQuestionPreparer(new IdMappedQuestionPreparer
{
    [1] = new ActionQuestionPreparer(Blueprints.SurnameLastnameFallnummer),
    [2] = new ActionQuestionPreparer(new QuestionnaireDateInput.Blueprint()),
    [10] = new ActionQuestionPreparer(Blueprints.LastNameInExtension1),
    [11] = new ActionQuestionPreparer(Blueprints.FirstName),
},
                                                                 new QuestionCustomizerPreparer
                                                                 {
                                                                     [new EmptyTitleMatcher()] = new SkipQuestionPreparer(),
                                                                     [new DetailedDefinitionMatcher()] = new ActionQuestionPreparer(Blueprints.DetailedDefinition),
                                                                     [new LongtextMatcher()] = new ActionQuestionPreparer(Blueprints.FreeText(maxLength: 500)), //length chosen somewhat arbitrarily
                                                                     [new DatetimeMatcher()] = new ActionQuestionPreparer(Blueprints.DateTime),
                                                                     [new DateTextMatcher()] = new ActionQuestionPreparer(Blueprints.DateAndText),
                                                                     [new IntegerQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.SingleDigitInt),
                                                                     [new FloatQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.FloatInput),
                                                                     [new CheckboxAndTextQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.CheckboxAndText),
                                                                     ["BB51"] = new ActionQuestionPreparer(Blueprints.Age(ageWarning: 20)),
#region signature
                                                                     ["GG1a1"] = new ActionQuestionPreparer(new QuestionnaireDateInput.AutofillBlueprint()),
                                                                     ["GG1b1"] = new ActionQuestionPreparer(new QuestionnaireDateInput.AutofillBlueprint()),
                                                                     ["GG1c1"] = new ActionQuestionPreparer(new QuestionnaireDateInput.AutofillBlueprint()),
                                                                     ["GG1a2"] = new ActionQuestionPreparer(Blueprints.Signature),
                                                                     ["GG1b2"] = new ActionQuestionPreparer(Blueprints.Signature),
                                                                     ["GG1c2"] = new ActionQuestionPreparer(Blueprints.Signature),
                                                                     ["GG1a3"] = new ActionQuestionPreparer(Blueprints.PersonalFunctionAduaMds),
                                                                     ["GG1b3"] = new ActionQuestionPreparer(Blueprints.PersonalFunctionAduaMds),
                                                                     ["GG1c3"] = new ActionQuestionPreparer(Blueprints.PersonalFunctionAduaMds),
#endregion

                                                                     [new DateQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.Date),
                                                                     [new RadioButtonAndTextQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.RadiobuttonAndText),
                                                                 })))
    {
    }

    /// <summary>
    /// Overrides the base Prepare to add the date links; the cancellation token reaches only the
    /// base step.
    /// </summary>
    public override async Task<TallevioQuestionnaire> Prepare(QuestionnairePrepareParameter toPrepare, CancellationToken ct = default)
    {
        // Dates can only be linked once base.Prepare has produced the finished questionnaire, so
        // FillSpecialDates runs afterwards.
        TallevioQuestionnaire questionnaire = await base.Prepare(toPrepare, ct).AnyContext();
        FillSpecialDates(toPrepare, questionnaire);
        return questionnaire;
    }

    /// <summary>
    /// The two ConnectDates calls are independent of each other. AA11 takes part in both links, as
    /// the first matcher of one and the second matcher of the other.
    /// </summary>
    private static void FillSpecialDates(QuestionnairePrepareParameter toPrepare, TallevioQuestionnaire questionnaire)
    {
        // This validator reports the aa1 error when either date is missing or date a is later than
        // date b; equal dates pass.
        ConnectDates(questionnaire,
                     new SpecialCaseQuestionMatcher("AA11"),
                     new SpecialCaseQuestionMatcher("GG21"),
                     new DateValidator((a, b) =>
                     {
                         if (a == null || b == null || a.Value > b.Value)
                             return new ValidationError(AppResources.questionnaire_admin_validation_aa1);
                         return null;
                     }));

        // Here a must lie at least three days before b. With b on the 10th, b minus 3 days is the
        // 7th, so a on the 7th passes and a on the 8th fails. A missing date also fails.
        ConnectDates(questionnaire,
                     new SpecialCaseQuestionMatcher("BB51"),
                     new SpecialCaseQuestionMatcher("AA11"),
                     new DateValidator((a, b) =>
                     {
                         if (a == null || b == null || a.Value > b.Value - TimeSpan.FromDays(3))
                             return new ValidationError(AppResources.questionnaire_admin_validation_bb5);
                         return null;
                     }));
    }

    /// <summary>
    /// Adds nothing to the base preparation; unlike QuestionnaireAdminPreparerV3, it does not pass
    /// blueprints to UseExtension1.
    /// </summary>
    protected override void PrepareBlueprint(IQuestionnaireEntryBlueprint item, BasisFrage rawQuestion, BasisAbklaerung rawAnswer)
    {
        base.PrepareBlueprint(item, rawQuestion, rawAnswer);
    }
}
