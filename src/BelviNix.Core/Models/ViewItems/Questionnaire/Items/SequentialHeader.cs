/*
 * Header entry whose title is its sequence number as text, so 3 displays as "3"; the number is
 * fixed at construction.
 */
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;

public class SequentialHeader : ImmutableQuestion
{
    public int SequentialNumber { get; }

    public string Title => SequentialNumber.ToString();
    

    public SequentialHeader(int sequentialNumber, IQuestionnaireEntry parent) : base(parent)
    {
        SequentialNumber = sequentialNumber;
    }
}
