/*
 * Checks whether a questionnaire question's Item text, and optionally its ICode, begins with the
 * configured prefixes, ignoring case.
 */
using System;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Preparer.QuestionMatcher;

namespace BelviNix.Core.Preparer.QuestionMatcher.GroupSpecialCaseMatcher
{
    internal class StartsWithQuestionMatcher : IQuestionMatcher
    {
        private readonly string itemText;
        /// <summary>
        /// Null switches the ICode check off entirely, so only the Item prefix decides.
        /// </summary>
        private readonly string? icodeText;

        public StartsWithQuestionMatcher(string itemText, string? icodeText)
        {
            this.itemText = itemText;
            this.icodeText = icodeText;
        }

        public StartsWithQuestionMatcher(string itemText) : this(itemText, null)
        { }

        public bool Matches(BasisFrage rawQuestion)
        {
            if (icodeText != null)
            {
                // Both prefixes must hold: item "Smok" with icode "Q1" accepts Item "smoking" only
                // when ICode also starts with "q1" in any casing.
                return rawQuestion.Item.StartsWith(itemText, StringComparison.OrdinalIgnoreCase) &&
                       rawQuestion.ICode.StartsWith(icodeText, StringComparison.OrdinalIgnoreCase);
            }

            return rawQuestion.Item.StartsWith(itemText, StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            // A null icodeText appears as nothing after the second "starting with".
            return $"{this.GetType().Name}: Item starting with {itemText}, Icode starting with {icodeText}";
        }
    }
}
