/*
 * Sub-level header entry whose title is its fixed sequence number as text, so 12 shows as "12";
 * its shape matches SequentialHeader.
 */
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;

public class SubSequentialHeader : ImmutableQuestion
{
    public int SequentialNumber { get; }

    public string Title => SequentialNumber.ToString();
    

    public SubSequentialHeader(int sequentialNumber, IQuestionnaireEntry parent) : base(parent)
    {
        SequentialNumber = sequentialNumber;
    }
}
