/*
 * Enumerates questionnaire content kinds: rasters, text, dates, numbers, ranges, and unit values
 * Cm, Kg and Gram.
 */
namespace BelviNix.Core.Models.Database.User.Questionnaire;

public enum ContentType
{
    Raster,
    RasterAndText,
    Date,
    Text,
    DateAndText,
    SingleDigitInteger,
    Float,
    Unknown,
    Empty,
    Longtext,
    Datetime,
    Range,
    RangeAndText,
    Cm,
    Kg,
    RasterInhaltMismatch,
    IntAndText,
    Gram
}
