using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.Database.User.Questionnaire;

namespace BelviNix.Tests;

/// <summary>
/// Rows for the test databases.
/// </summary>
public static class QuestionData
{
    public static Client Client(int patientId, string lastname, string firstname = "Anna") =>
        new() { SpitexId = patientId, PatientId = patientId, Lastname = lastname, Firstname = firstname, Codtr = "2" };

    public static Staff Staff(long id) => new() { Id = id, Firstname = "Eva", Lastname = "Pflege", Nickname = "EP", Codtr = "2" };

    public static RaiAssessment Assessment(long id, string title) => new() { Id = id, Bezeichnung = title, Codtr = "2" };

    public static T Question<T>(long id, string bereich, int laufnr, string item, int? fragetyp,
        string inhalt = null, int? raster = null, string text2 = null, int version = 2, bool muss = false)
        where T : BasisFrage, new() => new()
    {
        Id = id, Version = version, Bereich = bereich, BereichBez = "Block " + bereich, Laufnr = laufnr,
        Item = item, ICode = "i" + item, Fragetyp = fragetyp, Inhalt = inhalt, Raster = raster, Text2 = text2,
        Ueberschrift = "Question " + item, Text1 = "Description " + item, Muss = muss, Codtr = "2"
    };

    /// <summary>
    /// A text question and a radio question on page A, a text output on page B.
    /// </summary>
    public static RaiHwFrage[] HwQuestions() =>
    [
        Question<RaiHwFrage>(10, "A", 1, "A1", 0),
        Question<RaiHwFrage>(11, "A", 2, "A2", 1, "1-2", 2, "No;Yes"),
        Question<RaiHwFrage>(12, "B", 1, "B1", null),
    ];
}
