/*
 * Builds the V3 admin questionnaire from the same kind of pipeline. Question 36 is mapped by ID to
 * a date-and-text blueprint, other questions go through an ordered content-type matcher table, and
 * FallbackQuestionPreparer wraps both. Unlike QuestionnaireAdminPreparer, there are no
 * code-specific entries and no FillSpecialDates step, since Prepare is not overridden. Each
 * prepared blueprint gets the base preparation and, when it is a TallevioQuestionBlueprint, the
 * extension1Fields IDs through UseExtension1.
 */
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;
using BelviNix.Core.Preparer.QuestionMatcher;
using BelviNix.Core.Preparer.QuestionMatcher.ContentTypeMatcher;
using Blueprints = BelviNix.Core.Models.ViewItems.Questionnaire.Items.Blueprints;

namespace BelviNix.Core.Preparer;

public class QuestionnaireAdminPreparerV3 : QuestionnaireBasePreparer<RaiAbklaerungAdmin>
{
    /// <summary>
    /// The IDs handed to UseExtension1 for every TallevioQuestionBlueprint; the HashSet keeps each
    /// ID once.
    /// </summary>
    private readonly HashSet<long> extension1Fields = [4, 5, 10, 11, 12, 14, 15, 16, 17, 35];
    
    /// <summary>
    /// The ID map is asked first, so question 36 becomes a date-and-text entry whenever that map
    /// yields a result for it. Otherwise EmptyTitleMatcher runs ahead of every content-type
    /// matcher, so untitled questions are skipped.
    /// </summary>
    public QuestionnaireAdminPreparerV3()
        : base(new FallbackQuestionPreparer(new OverwritableQuestionPreparer(new IdMappedQuestionPreparer
{
    [36] = new ActionQuestionPreparer(Blueprints.DateAndText),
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
                                                                     [new DateQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.Date),
                                                                     [new RadioButtonAndTextQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.RadiobuttonAndText),
                                                                 })))
    {
    }

    /// <summary>
    /// Base preparation runs first, so UseExtension1 works on a blueprint that already has its base
    /// setup.
    /// </summary>
    protected override void PrepareBlueprint(IQuestionnaireEntryBlueprint item, BasisFrage rawQuestion, BasisAbklaerung rawAnswer)
    {
        base.PrepareBlueprint(item, rawQuestion, rawAnswer);

        // Only TallevioQuestionBlueprint items are passed to UseExtension1; other blueprint types
        // keep the base preparation only.
        if (item is TallevioQuestionBlueprint blueprint)
            UseExtension1(blueprint, rawQuestion, extension1Fields);
    }
}
