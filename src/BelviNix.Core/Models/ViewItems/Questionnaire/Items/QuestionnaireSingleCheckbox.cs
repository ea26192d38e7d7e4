/*
 * Shows one yes/no checkbox and stores its state as "1" or "0" in the answer field that Source
 * selects. The constructor reads that field once, and PrepareRawAnswer writes it back after the
 * base class has prepared the answer. A mandatory validator is attached only when the question is
 * marked Muss.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using BelviNix.Core.Extensions;
using BelviNix.Core.Helpers;
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Validators;
using System;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items
{
    public partial class QuestionnaireSingleCheckbox : MutableQuestion<bool>
    {
        [property: AnswerValue]
        [ObservableProperty]
        private bool _checkbox;

        public string Hint => RawQuestion.CompleteAnswerDescription();
        public string Title => RawQuestion.CompleteTitle();

        public bool IsEditable => RawAnswer.Codtr != TransferCode.Questionnaire.LOCKED;

        public QuestionnaireSingleCheckbox(
            BasisFrage rawQuestion,
            BasisAbklaerung rawAnswer,
            AnswerSource source,
            IQuestionnaireEntry parent)
            : base(rawQuestion, rawAnswer, parent, default)
        {
            Source = source.NotNull();
            // Only the exact text "1" checks the box; "0", any other text or a missing value
            // leaves it unchecked.
            Checkbox = "1".Equals(Source.Get(rawAnswer));

            if (RawQuestion.Muss)
            {
                AddValidator(new MandatoryFieldValidator<bool>(AppResources.questionnaire_general_FieldMustNotBeEmpty));
            }
        }

        public override BasisAbklaerung? PrepareRawAnswer()
        {
            var basisAbklaerung = base.PrepareRawAnswer();

            // An unchecked box is written as "0" instead of leaving the field as it was.
            var value = Checkbox ? "1" : "0";
            Source.Set(basisAbklaerung, value);

            return basisAbklaerung;
        }

        internal class Blueprint : TallevioQuestionBlueprint
        {
            public override IQuestionnaireEntry Build(IQuestionnaireEntry parent)
            {
                // UpdateAction is copied from the blueprint, so the built question keeps the
                // blueprint's callback.
                return new QuestionnaireSingleCheckbox(RawQuestion, RawAnswer, Source, parent) { UpdateAction = UpdateAction };
            }
        }
    }
}
