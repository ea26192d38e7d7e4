/*
 * Prepares the HW assessment questionnaire for RaiAbklaerungHw answers by giving the base preparer
 * a chain of question preparers and overriding three of its hooks. The constructor builds an id
 * map and a customizer table, keyed by question codes and matcher objects. It wraps them in
 * OverwritableQuestionPreparer and then FallbackQuestionPreparer. The U031a to U031e room-group
 * blueprints and IsQuestionInGroup use the same five static room matchers, so both rely on the
 * same instances. After the base work, question 1 gets the patient's names, and ids in
 * _extension1Fields are passed to UseExtension1.
 */
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;
using BelviNix.Core.Preparer.QuestionMatcher;
using BelviNix.Core.Preparer.QuestionMatcher.ContentTypeMatcher;
using BelviNix.Core.Preparer.QuestionMatcher.GroupSpecialCaseMatcher;

namespace BelviNix.Core.Preparer;

public class QuestionnaireHwPreparer : QuestionnaireBasePreparer<RaiAbklaerungHw>
{
    /// <summary>
    /// Static because the constructor's base(...) arguments cannot reference instance fields; each
    /// matcher is used both in a RoomGroup blueprint and in _groupMatcher.
    /// </summary>
    private static readonly StartsWithQuestionMatcher livingAndBedroomMatcher = new("U04");
    private static readonly StartsWithQuestionMatcher kitchenMatcher = new("U05");
    private static readonly StartsWithQuestionMatcher bathroomMatcher = new("U06");
    private static readonly StartsWithQuestionMatcher nebenRaeumeMatcher = new("U07");
    private static readonly StartsWithQuestionMatcher aussenRaeumeMatcher = new("U08");

    /// <summary>
    /// Question ids handed to UseExtension1 in PrepareBlueprint; the HashSet holds each id once and
    /// allows a direct lookup.
    /// </summary>
    private readonly HashSet<long> _extension1Fields = new()
    {
        18, // Vorname-Bewohner:in
        106 // Name, Vorname Erfasser (Versicherung)
    };

    /// <summary>
    /// Instance list of the same five static matchers, read only by IsQuestionInGroup.
    /// </summary>
    private readonly List<IQuestionMatcher> _groupMatcher = new()
    {
        livingAndBedroomMatcher,
        kitchenMatcher,
        bathroomMatcher,
        nebenRaeumeMatcher,
        aussenRaeumeMatcher
    };

    /// <summary>
    /// Question 1 is looked up by id in the IdMappedQuestionPreparer and the rest through the
    /// customizer table, whose keys mix question codes and matcher objects; FreeText is given 255
    /// here against 500 in the MDS preparers.
    /// </summary>
    public QuestionnaireHwPreparer()
        : base(
            new FallbackQuestionPreparer(
                new OverwritableQuestionPreparer(
                    new IdMappedQuestionPreparer
                    {
                        [1] = new ActionQuestionPreparer(Blueprints.SurnameLastnameFallnummer)
                    },

                    new QuestionCustomizerPreparer
                    {
                        [new EmptyTitleMatcher()] = new SkipQuestionPreparer(),
                        [new DetailedDefinitionMatcher()] = new ActionQuestionPreparer(Blueprints.DetailedDefinition),

                        [new LongtextMatcher()] = new ActionQuestionPreparer(Blueprints.FreeText(255)),
                        [new DatetimeMatcher()] = new ActionQuestionPreparer(Blueprints.DateTime),
                        [new DateTextMatcher()] = new ActionQuestionPreparer(Blueprints.DateAndText),

                        ["U031a"] = new ActionQuestionPreparer(Blueprints.RoomGroup(livingAndBedroomMatcher)),
                        ["U031b"] = new ActionQuestionPreparer(Blueprints.RoomGroup(kitchenMatcher)),
                        ["U031c"] = new ActionQuestionPreparer(Blueprints.RoomGroup(bathroomMatcher)),
                        ["U031d"] = new ActionQuestionPreparer(Blueprints.RoomGroup(nebenRaeumeMatcher)),
                        ["U031e"] = new ActionQuestionPreparer(Blueprints.RoomGroup(aussenRaeumeMatcher)),

                        [new IntegerQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.SingleDigitInt),
                        [new FloatQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.FloatInput),
                        [new IntAndTextQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.IntAndText),

                        ["U171"] = new ActionQuestionPreparer(Blueprints.Date),
                        ["U172"] = new ActionQuestionPreparer(Blueprints.Signature),
                        [new DateQuestionMatcher()] = new ActionQuestionPreparer(Blueprints.Date),

                        [new RadioButtonAndTextQuestionMatcher()] = new ActionQuestionPreparer(
                            Blueprints.RadiobuttonAndText)
                    })))
    {
    }

    protected override bool IsQuestionInGroup(BasisFrage rawQuestion)
    {
        // Returns true once any one room matcher matches and false when none does, so an empty
        // list would never report a question as grouped.
        return _groupMatcher.Any(matcher => matcher.Matches(rawQuestion));
    }

    protected override void PrepareRawAnswer(
        BasisFrage rawQuestion,
        BasisAbklaerung rawAnswer,
        QuestionnairePrepareParameter parameter
    )
    {
        // Base preparation runs first so the name fields set below for question 1 are written
        // last.
        base.PrepareRawAnswer(rawQuestion, rawAnswer, parameter);

        // Question 1 is the one mapped to SurnameLastnameFallnummer in the constructor; its answer
        // carries the first name in Extension1 and the last name in Extension2.
        if (rawQuestion.Id == 1)
        {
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
        base.PrepareBlueprint(item, rawQuestion, rawAnswer);

        // Only TallevioQuestionBlueprint items can be routed to Extension1. Other blueprints keep
        // the base result.
        if (item is TallevioQuestionBlueprint getterSetterBlueprint)
        {
            UseExtension1(getterSetterBlueprint, rawQuestion, _extension1Fields);
        }
    }
}
