/*
 * Each class reads the question's content type through GetContentType() and matches when it equals
 * one or two fixed ContentType values. Five of the classes also have a three-argument Matches that
 * ignores the answer and the parameter and forwards to the one-argument version, so both overloads
 * give the same result. No class keeps state, so one instance can check any number of questions.
 */
namespace BelviNix.Core.Preparer.QuestionMatcher.ContentTypeMatcher;

using Core.Extensions;
using Models.Database.User.Questionnaire;

public class IntegerQuestionMatcher : IQuestionMatcher
{
   public bool Matches(BasisFrage rawQuestion)
   {
      // Only the single-digit integer type matches; the question's answer plays no part.
      return rawQuestion.GetContentType() is ContentType.SingleDigitInteger;
   }
}

public class RadioButtonAndTextQuestionMatcher : IQuestionMatcher
{
   public bool Matches(BasisFrage rawQuestion)
   {
      var contentType = rawQuestion.GetContentType();

      // Either of the two combined text types matches; any other content type returns false.
      return contentType is ContentType.RangeAndText or ContentType.RasterAndText;
   }
}

internal class FloatQuestionMatcher : IQuestionMatcher
{
   /// <summary>
   /// This three-argument overload ignores the answer and the parameter and decides on the
   /// question's content type alone.
   /// </summary>
   public bool Matches(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter)
   {
      return Matches(rawQuestion);
   }

   public bool Matches(BasisFrage rawQuestion)
   {
      return rawQuestion.GetContentType() is ContentType.Float;
   }
}

internal class KgQuestionMatcher : IQuestionMatcher
{
   /// <summary>
   /// As in the float matcher, the answer and the parameter are not read, so this equals the
   /// one-argument result.
   /// </summary>
   public bool Matches(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter)
   {
      return Matches(rawQuestion);
   }

   public bool Matches(BasisFrage rawQuestion)
   {
      return rawQuestion.GetContentType() is ContentType.Kg;
   }
}

internal class GramQuestionMatcher : IQuestionMatcher
{
   public bool Matches(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter)
   {
      return Matches(rawQuestion);
   }

   public bool Matches(BasisFrage rawQuestion)
   {
      return rawQuestion.GetContentType() is ContentType.Gram;
   }
}

internal class LongtextMatcher : IQuestionMatcher
{
   public bool Matches(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter)
   {
      return Matches(rawQuestion);
   }

   public bool Matches(BasisFrage rawQuestion)
   {
      return rawQuestion.GetContentType() is ContentType.Longtext;
   }
}

internal class DatetimeMatcher : IQuestionMatcher
{
   public bool Matches(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter)
   {
      return Matches(rawQuestion);
   }

   public bool Matches(BasisFrage rawQuestion)
   {
      // Only the Datetime type matches.
      return rawQuestion.GetContentType() is ContentType.Datetime;
   }
}
