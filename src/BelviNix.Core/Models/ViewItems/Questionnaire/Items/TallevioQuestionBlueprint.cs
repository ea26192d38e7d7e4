/*
 * Base blueprints that carry the raw question, raw answer, answer source and update action used to
 * build a question. The generic Build calls the subclass's BuildInternal, then attaches any listed
 * validators and warning validators and copies the update action. The two-type variant runs that
 * first, then adds parsed-value validators only when the built question is a BaseParsingQuestion
 * with matching types. Validator lists left null are skipped.
 */
using System;
using System.Collections.Generic;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;

public abstract class TallevioQuestionBlueprint : IQuestionnaireEntryBlueprint
{
    /// <summary>
    /// Answers are read and written through Wert unless a caller sets another source.
    /// </summary>
    public AnswerSource Source { get; set; } = AnswerSource.Wert;
    public BasisFrage RawQuestion { get; set; }
    public BasisAbklaerung RawAnswer { get; set; }
    public Action UpdateAction { get; set; }

    public abstract IQuestionnaireEntry Build(IQuestionnaireEntry parent);
}

public abstract class TallevioQuestionBlueprint<T> : TallevioQuestionBlueprint
{
    /// <summary>
    /// QuestionnaireTextInput's version reads RawQuestion, RawAnswer and Source, so these must be
    /// set before Build is called.
    /// </summary>
    internal abstract BaseTallevioQuestion<T> BuildInternal(IQuestionnaireEntry parent);

    public List<IValueValidator<T>> Validators { get; set; }
    public List<IValueValidator<T>> WarningValidators { get; set; }

    public override IQuestionnaireEntry Build(IQuestionnaireEntry parent)
    {
        var question = BuildInternal(parent);

        // These validators are added after any that BuildInternal attached itself, such as
        // max-length or mandatory.
        if (Validators != null)
        {
            FillValidators(question);
        }

        WarningValidators?.ForEach(question.AddWarningValidator);
        // This overwrites any update action set during BuildInternal, and a null here clears it.
        question.UpdateAction = UpdateAction;

        return question;
    }

    private void FillValidators(BaseTallevioQuestion<T> entry)
    {
        foreach (var validator in Validators)
        {
            entry.AddValidator(validator);
        }
    }
}

public abstract class TallevioQuestionBlueprint<TView, TParsed> : TallevioQuestionBlueprint<TView>
{
    public List<IValueValidator<TParsed>> ParsedValidators { get; set; }
    public List<IValueValidator<TParsed>> ParsedWarningValidators { get; set; }

    public override IQuestionnaireEntry Build(IQuestionnaireEntry parent)
    {
        var question = base.Build(parent);

        if (ParsedValidators != null)
        {
            // A question built with other type arguments gets no parsed validators and no parsed
            // warning validators, without any error.
            if (question is BaseParsingQuestion<TView, TParsed> parsed)
            {
                FillValidators(parsed);
            }
        }

        if (question is BaseParsingQuestion<TView, TParsed> parsedQuestion)
        {
            ParsedWarningValidators?.ForEach(parsedQuestion.AddParsedWarningValidator);
        }

        return question;
    }

    private void FillValidators(BaseParsingQuestion<TView, TParsed> entry)
    {
        foreach (var validator in ParsedValidators)
        {
            entry.AddParsedValueValidator(validator);
        }
    }
}
