/*
 * Free-text questionnaire question whose string value is read from, and written back to, the raw
 * answer through an AnswerSource. The nested Blueprint builds it: it works out the effective
 * maximum length, attaches a max-length validator and, for mandatory questions, a non-empty
 * validator, and copies the title, hint and editability. The title depends on the raw question's
 * content type. PrepareRawAnswer puts the edited Value back into RawAnswer before returning it.
 */
using BelviNix.Core.Extensions;
using BelviNix.Core.Helpers;
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Validators;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;

public class QuestionnaireTextInput : MutableQuestion<string>
{
    /// <summary>
    /// Both conditions must hold: the blueprint allowed editing and the answer's transfer code is
    /// not LOCKED.
    /// </summary>
    public bool IsEditable => RawAnswer.Codtr != TransferCode.Questionnaire.LOCKED && Editable;

    /// <summary>
    /// Starts as true but is always overwritten in BuildInternal with the blueprint's flag, which
    /// defaults to false.
    /// </summary>
    public bool IsMandatory = true;

    public QuestionnaireTextInput(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, AnswerSource answerSource,
        IQuestionnaireEntry parent, bool isMultiline = false, int maxLength = 0) : base(rawQuestion, rawAnswer, parent)
    {
        Source = answerSource.NotNull();

        IsMultiline = isMultiline;
        MaxLength = maxLength;
        // The initial value comes from whichever raw answer field Source selects.
        Value = Source.Get(rawAnswer);
        // Date-and-text questions use the text-specific title; every other content type uses the
        // complete title.
        Title = rawQuestion.GetContentType() == ContentType.DateAndText
            ? rawQuestion.CompleteTitleForText()
            : rawQuestion.CompleteTitle();
        Hint = rawQuestion.CompleteAnswerDescription();
    }

    public override BasisAbklaerung PrepareRawAnswer()
    {
        // The same RawAnswer instance is changed and returned, not a new one.
        Source.Set(RawAnswer, Value);
        return RawAnswer;
    }

    public bool IsMultiline { get; }
    public string Title { get; set; }
    public string Hint { get; set; }
    public int MaxLength { get; }
    public bool HasMaxLength => MaxLength > 0;
    public int CurrentLength => !string.IsNullOrEmpty(Value) ? Value.Length : 0;
    /// <summary>
    /// The private setter can be reached only from the nested Blueprint. It stays false until
    /// BuildInternal copies the blueprint's value.
    /// </summary>
    private bool Editable { get; set; }

    public new class Blueprint : TallevioQuestionBlueprint<string>
    {
        private readonly bool _isMultiline;

        public int MaxLength { get; set; }
        public string Title { get; set; }
        public string Hint { get; set; }
        public bool IsMandatory { get; set; }

        public bool Editable { get; set; } = true;

        public Blueprint(bool isMultiline = false, int maxLength = 0)
        {
            _isMultiline = isMultiline;
            MaxLength = maxLength;
        }

        internal override BaseTallevioQuestion<string> BuildInternal(IQuestionnaireEntry parent)
        {
            var length = MaxLength;
            // A multiline field with no explicit limit gets 255. For example, new Blueprint(true)
            // yields length 255 and a validator, while new Blueprint() keeps 0 and gets no length
            // validator.
            if (length == 0 && _isMultiline)
            {
                length = 255;
            }

            var question = new QuestionnaireTextInput(RawQuestion, RawAnswer, Source, parent, _isMultiline, length);
            if (length > 0)
            {
                question.AddValidator(new MaxLengthValidator(length,
                    AppResources.questionnaire_validation_maxlength));
            }

            // Title and hint are replaced only together; if either is null, both keep the values
            // taken from the raw question.
            if (Title != null && Hint != null)
            {
                question.Title = Title;
                question.Hint = Hint;
            }

            question.Editable = Editable;
            question.IsMandatory = IsMandatory;
            // The non-empty validator needs both the blueprint flag and the raw question's Muss
            // flag.
            if (IsMandatory && RawQuestion.Muss)
            {
                question.AddValidator(
                    new MandatoryFieldValidator<string>(AppResources
                        .questionnaire_general_FieldMustNotBeEmpty));
            }

            return question;
        }
    }
}
