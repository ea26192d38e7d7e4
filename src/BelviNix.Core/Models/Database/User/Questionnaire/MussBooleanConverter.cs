using Newtonsoft.Json;

namespace BelviNix.Core.Models.Database.User.Questionnaire;

/// <summary>
/// Reads the mandatory flag as sent on the wire: a boolean, a number (non-zero is mandatory) or the
/// text "1" or "true".
/// </summary>
public class MussBooleanConverter : JsonConverter<bool>
{
    public override bool ReadJson(JsonReader reader, Type objectType, bool existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
        return reader.TokenType switch
        {
            JsonToken.Boolean => (bool)reader.Value,
            JsonToken.Integer => Convert.ToInt64(reader.Value) != 0,
            JsonToken.String => reader.Value is "1" || bool.TryParse((string)reader.Value, out var value) && value,
            _ => false
        };
    }

    public override void WriteJson(JsonWriter writer, bool value, JsonSerializer serializer)
    {
        writer.WriteValue(value);
    }
}
