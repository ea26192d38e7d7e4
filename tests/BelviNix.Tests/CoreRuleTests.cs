/*
 * Tests the core rules that need no phone. These are the validators' bounds and messages, the
 * choice of questionnaire preparer by type and version, and the questionnaire state derived from
 * answers stored in a TestDatabase.
 */
using System.ComponentModel;
using BelviNix.Core.Enums;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Validators;
using BelviNix.Core.Preparer;
using static BelviNix.Tests.QuestionData;

namespace BelviNix.Tests;

public class CoreRuleTests
{
    [Theory]
    [InlineData(5, true)]
    [InlineData(10, true)]
    [InlineData(4, false)]
    [InlineData(11, false)]
    [InlineData(null, false)]
    public void Between_accepts_both_bounds_and_refuses_null_unless_allowed(int? value, bool valid)
    {
        // Both bounds are inclusive, so 5 and 10 pass and 4 and 11 fail. Null fails because
        // allowNull is false.
        var error = new BetweenValidator(5, 10, allowNull: false).Validate(value);
        Assert.Equal(valid, error == null);
        if (value is 11) Assert.Equal("The value must be between the minimum value of 5 and the maximum value of 10.", error.Message);
    }

    [Theory]
    [InlineData("2004-03-16", false)]
    [InlineData("2004-03-15", true)]
    public void Age_warns_below_the_age_until_the_birthday(string birthday, bool valid)
    {
        // The clock is fixed at 2024-03-15. Someone born 2004-03-15 turns 20 that day and passes;
        // someone born a day later is still 19 and gets the warning.
        var validator = new AgeValidator(20, false, () => new DateTime(2024, 3, 15));
        Assert.Equal(valid, validator.Validate(DateTime.Parse(birthday)) == null);
    }

    [Theory]
    [InlineData("12.5", true)]
    [InlineData("123.5", false)]
    [InlineData("1a", false)]
    [InlineData("", true)]
    public void Float_definition_allows_two_digits_per_part(string value, bool valid)
    {
        // Up to two digits before and after the point pass. "123.5" has three before it and "1a"
        // is not a number, while empty text passes.
        var validator = new FloatDefinitionValidator("invalid {0}", "too long");
        Assert.Equal(valid, validator.Validate(value) == null);
    }

    [Fact]
    public void Max_length_and_mandatory_refuse_long_and_empty_text()
    {
        // Null counts as within the maximum, and a single space counts as filled. The mandatory
        // check refuses only empty text.
        Assert.NotNull(new MaxLengthValidator(3, "max {0}").Validate("abcd"));
        Assert.Null(new MaxLengthValidator(3, "max {0}").Validate(null));
        Assert.NotNull(new MandatoryFieldValidator<string>("empty").Validate(""));
        Assert.Null(new MandatoryFieldValidator<string>("empty").Validate(" "));
    }

    [Theory]
    [InlineData(QuestionnaireType.Admin, 2, typeof(QuestionnaireAdminPreparer))]
    [InlineData(QuestionnaireType.Admin, 3, typeof(QuestionnaireAdminPreparerV3))]
    [InlineData(QuestionnaireType.Mds, 2, typeof(QuestionnaireMdsPreparer))]
    [InlineData(QuestionnaireType.Mds, 4, typeof(QuestionnaireMdsPreparerV3))]
    [InlineData(QuestionnaireType.Hw, 3, typeof(QuestionnaireHwPreparer))]
    [InlineData(QuestionnaireType.Mh, 1, typeof(QuestionnaireMhPreparer))]
    public void The_preparer_follows_type_and_version(QuestionnaireType type, int version, Type preparer)
    {
        using var db = new TestDatabase();
        // Admin version 3 and Mds version 4 get the V3 preparers, and version 2 of both gets the
        // older ones. Adua has no preparer at any version and throws.
        Assert.IsType(preparer, db.Preparers.Get((type, version)));
        Assert.Throws<InvalidEnumArgumentException>(() => db.Preparers.Get((QuestionnaireType.Adua, version)));
    }

    [Theory]
    [InlineData(null, QuestionnaireState.New)]
    [InlineData("2", QuestionnaireState.Unfinished)]
    [InlineData("0", QuestionnaireState.Locked)]
    [InlineData("4", QuestionnaireState.Existing)]
    public async Task The_filled_state_follows_the_answers_transfer_code(string codtr, QuestionnaireState state)
    {
        using var db = new TestDatabase();
        await db.Insert(HwQuestions());
        if (codtr != null) await db.Insert(new RaiAbklaerungHw { Id = 1, Gid = Guid.NewGuid(), Frage_Id = 10, Patientennummer = 7, Codtr = codtr });
        // The locked answer of client 8 must not affect the state of client 7, so only client 7's
        // transfer code decides: none gives New, "2" Unfinished, "0" Locked and "4" Existing.
        await db.Insert(new RaiAbklaerungHw { Id = 2, Gid = Guid.NewGuid(), Frage_Id = 10, Patientennummer = 8, Codtr = "0" });

        Assert.Equal(state, (await db.Questionnaires.LoadSelectableQuestionnaire(7, QuestionnaireType.Hw)).State);
    }
}
