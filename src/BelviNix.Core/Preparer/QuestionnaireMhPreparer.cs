/*
 * Prepares the Mh questionnaire. The constructor sets up a chain of question preparers that turns
 * each raw question into view blueprints, keyed by id, item, item/icode pair or matcher. Prepare
 * lets the base class build the questionnaire first and then post-processes the finished tree: it
 * links two date pairs with validation rules and makes the O1 radio button the value decider of
 * the variable group. The static matchers are shared between IsQuestionInGroup and the
 * Group/DiagnosticGroup blueprints, keeping group membership and group building in step.
 * PrepareBlueprint adds UseExtension1 handling driven by the _extension1Fields numbers.
 */
using BelviNix.Core.Localization;
using BelviNix.Core.Preparer.QuestionMatcher;
using BelviNix.Core.Preparer.QuestionMatcher.ContentTypeMatcher;
using BelviNix.Core.Preparer.QuestionMatcher.GroupSpecialCaseMatcher;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BelviNix.Core.Extensions;

using static BelviNix.Core.Models.ViewItems.Questionnaire.Items.Blueprints;

namespace BelviNix.Core.Preparer;

public class QuestionnaireMhPreparer : QuestionnaireBasePreparer<RaiAbklaerungMh>
{
    /// <summary>
    /// Shared on purpose: the same instance decides group membership in IsQuestionInGroup and
    /// builds the group blueprint for ("O2", "CHO3"). Changing its arguments therefore affects
    /// both.
    /// </summary>
    private static readonly StartsWithQuestionMatcher variableGroupMatcher = new("O2", "iP1");

    /// <summary>
    /// Each matcher needs the exact Item and ICode pair written here. These instances both mark
    /// questions as group members and are handed to the DiagnosticGroup blueprints registered for
    /// R1a and R2a.
    /// </summary>
    private static readonly SpecialCaseQuestionMatcher diagnosticOneMatcher = new("R1b", "CHR1b");
    private static readonly SpecialCaseQuestionMatcher diagnosticTwoMatcher = new("R2b", "CHR2a");

    /// <summary>
    /// Numbers handed to UseExtension1 for every TallevioQuestionBlueprint in PrepareBlueprint. As
    /// an instance field, each preparer gets its own set.
    /// </summary>
    private readonly HashSet<long> _extension1Fields = new()
    {
        10,
        125,
        126,
        127,
        128,
        129,
        130,
        131,
        216,
        219,
        340,
        342,
        362,
        363,
        495
    };

    /// <summary>
    /// A question counts as a group member if any one of these matchers accepts it. Order does not
    /// matter because IsQuestionInGroup uses Any.
    /// </summary>
    private readonly List<IQuestionMatcher> _groupMatcher = new()
    {
        variableGroupMatcher,
        diagnosticOneMatcher,
        diagnosticTwoMatcher
    };

    /// <summary>
    /// All per-question handling is configured here. An id-keyed table and a customizer keyed by
    /// item, item/icode tuple or matcher object are wrapped in OverwritableQuestionPreparer and
    /// FallbackQuestionPreparer. L1a and N1a share the 100 to 190 warning range and the l1a error
    /// key. L1b and N1b share the 40 to 100 range and the l1b key, and none of the four accepts
    /// null.
    /// </summary>
    public QuestionnaireMhPreparer() : base(new FallbackQuestionPreparer(new OverwritableQuestionPreparer(
            new IQuestionPreparer[]
                {
                    new IdMappedQuestionPreparer()
                    {
                        [1] = new ActionQuestionPreparer(Blueprints.SurnameLastnameFallnummer),
                        [2] = new ActionQuestionPreparer(Blueprints.Date),
                        [355] = new ActionQuestionPreparer(Blueprints.LastName),
                        [356] = new ActionQuestionPreparer(Blueprints.FirstName),
                    },
                    new QuestionCustomizerPreparer()
                    {
                        [("A7a", "CHA7a")] = new ActionQuestionPreparer(Blueprints.FreeText(160)),
                        [("A7b", "CHA7b")] = new ActionQuestionPreparer(Blueprints.FreeText(160)),
                        [("A7c", "CHA7c")] = new ActionQuestionPreparer(Blueprints.FreeText(160)),
                        [new SpecialCaseQuestionMatcher("R1a", "CHR1a")] = new ActionQuestionPreparer(DiagnosticGroup(diagnosticOneMatcher)),
                        [new SpecialCaseQuestionMatcher("R2a", "CHR2b")] = new ActionQuestionPreparer(DiagnosticGroup(diagnosticTwoMatcher)),
                        ["L1a"] = new ActionQuestionPreparer(Blueprints.NumberBetweenWarning(100, 190, allowNull: false, errorKey: AppResources.questionnaire_mds_validation_l1a)),
                        ["L1b"] = new ActionQuestionPreparer(Blueprints.NumberBetweenWarning(40, 100, allowNull: false, errorKey: AppResources.questionnaire_mds_validation_l1b)),
                        ["U1"] = new ActionQuestionPreparer(Blueprints.Signature),
                        [("N1a", "iK1ab")] = new ActionQuestionPreparer(Blueprints.NumberBetweenWarning(100, 190, allowNull: false, errorKey: AppResources.questionnaire_mds_validation_l1a)),
                        [("N1b", "iK1bb")] = new ActionQuestionPreparer(Blueprints.NumberBetweenWarning(40, 100, allowNull: false, errorKey: AppResources.questionnaire_mds_validation_l1b)),
                        [("A1a", "iA1a")] = new ActionQuestionPreparer(Blueprints.FreeText(160)),
                        [("A1b", "iA1b")] = new ActionQuestionPreparer(Blueprints.FreeText(160)),
                        [("A10", "iB1a")] = new ActionQuestionPreparer(Blueprints.FreeText(500)),
                        [("B3", "CHB3")] = new ActionQuestionPreparer(Blueprints.RadioAndText(2)),
                        [("B4", "iB4")] = new ActionQuestionPreparer(Blueprints.RadioAndText(21)),
                        [("O2", "CHO3")] = new ActionQuestionPreparer(Blueprints.Group(variableGroupMatcher)),
                        [new DateQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.Date),
                        [new EmptyTitleMatcher()] = new SkipQuestionPreparer(),
                        [new DetailedDefinitionMatcher()] = new ActionQuestionPreparer(Blueprints.DetailedDefinition),
                        [new LongtextMatcher()] = new ActionQuestionPreparer(Blueprints.FreeText(500)),
                        [new DatetimeMatcher()] = new ActionQuestionPreparer(Blueprints.DateTime),
                        [new DateTextMatcher()] = new ActionQuestionPreparer(Blueprints.DateAndText),
                        [new IntegerQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.SingleDigitInt),
                        [new FloatQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.FloatInput),
                        [new RadioButtonAndTextQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.RadiobuttonAndText),
                    }}
        )))
    {
    }

    /// <summary>
    /// The post-processing below searches the tree that base.Prepare has already built, so it must
    /// run after that call.
    /// </summary>
    public override async Task<TallevioQuestionnaire> Prepare(
        QuestionnairePrepareParameter toPrepare,
        CancellationToken ct = default)
    {
        TallevioQuestionnaire questionnaire = await base.Prepare(toPrepare, ct).AnyContext();

        FillSpecialDates(questionnaire);

        // The value of the "O1" radio button question decides the variable group.

        var isVariableGroupDisplayedDecider = questionnaire.FindField<QuestionnaireRadioButton>(new SpecialCaseQuestionMatcher("O1", "CHO1"));
        // Only the first QuestionnaireVariableGroup found while iterating from Root receives the
        // decider.
        var variableGroup = questionnaire.Root.Iterate().FirstOrDefault(e => e is QuestionnaireVariableGroup) as QuestionnaireVariableGroup;

        // If the O1 field or the variable group is absent, the questionnaire is returned without a
        // decider and without an error.
        if (isVariableGroupDisplayedDecider is not null && variableGroup is not null)
        {
            variableGroup.SetValueDecider(isVariableGroupDisplayedDecider);
        }

        return questionnaire;
    }

    /// <summary>
    /// True when any of the three group matchers accepts the question. This reuses the same
    /// instances given to the group blueprints.
    /// </summary>
    protected override bool IsQuestionInGroup(BasisFrage rawQuestion)
    {
        return _groupMatcher.Any(matcher => matcher.Matches(rawQuestion));
    }

    /// <summary>
    /// Connects two pairs of date fields, each with a validator over their values. The validator
    /// returns a ValidationError or null.
    /// </summary>
    private static void FillSpecialDates(TallevioQuestionnaire questionnaire)
    {
        // A9 against B2: an error is raised when either date is missing or A9 is earlier than B2.
        // With A9 one day before B2 the check fails, while equal days pass.
        ConnectDates(
            questionnaire,
            new SpecialCaseQuestionMatcher("A9", "iA9"),
            new SpecialCaseQuestionMatcher("B2", "iB2"),
            (a, b) => a is null || b is null || a.Value < b.Value
                ? new ValidationError(AppResources.questionnaire_mh_validation_a9)
                : null);
        // B2 against U2: an error is raised only when both dates are present and B2 is earlier
        // than U2. A missing date passes.
        ConnectDates(
            questionnaire,
            new SpecialCaseQuestionMatcher("B2", "iB2"),
            new SpecialCaseQuestionMatcher("U2", "iU2"),
            (a, b) => a is not null && b is not null && a.Value < b.Value
                ? new ValidationError(AppResources.questionnaire_mh_validation_b2)
                : null);
    }

    /// <summary>
    /// Base preparation runs first. Only TallevioQuestionBlueprint items then get the extension-1
    /// step, and other blueprint types are left as the base made them.
    /// </summary>
    protected override void PrepareBlueprint(IQuestionnaireEntryBlueprint item, BasisFrage rawQuestion, BasisAbklaerung rawAnswer)
    {
        base.PrepareBlueprint(item, rawQuestion, rawAnswer);
        if (item is TallevioQuestionBlueprint tallevioQuestion)
        {
            UseExtension1(tallevioQuestion, rawQuestion, _extension1Fields);
        }
    }
}
