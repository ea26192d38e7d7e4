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

    /// <summary>
    /// An answer of client 7 for the first assessment; Codtr "1" completed, "2" draft, "0" locked.
    /// </summary>
    public static T Answer<T>(long id, long questionId, string value, string codtr) where T : BasisAbklaerung, new() =>
        new() { Id = id, Gid = Guid.NewGuid(), Frage_Id = questionId, Patientennummer = 7, Assessment = 1, Datum = DateTime.Now, Wert = value, Codtr = codtr };

    public static T Question<T>(long id, string bereich, int laufnr, string item, int? fragetyp,
        string inhalt = null, int? raster = null, string text2 = null, int version = 2, bool muss = false, string icode = null)
        where T : BasisFrage, new() => new()
    {
        Id = id, Version = version, Bereich = bereich, BereichBez = "Block " + bereich, Laufnr = laufnr,
        Item = item, ICode = icode ?? "i" + item, Fragetyp = fragetyp, Inhalt = inhalt, Raster = raster, Text2 = text2,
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

    /// <summary>
    /// Two pages per questionnaire type with the main kinds of question: Admin date, integer, check
    /// box and decimal; Hw the rows above and a room group (count, one text per room); Mds long text,
    /// radio and radio with text; Mh radio with text field, a variable group (count, two texts) and a
    /// diagnostic group.
    /// </summary>
    public static BasisFrage[] SurveyQuestions() =>
    [
        Question<RaiAdminFrage>(20, "A", 1, "AA1", 0, "date"),
        Question<RaiAdminFrage>(21, "A", 2, "AA2", 1, "digit"),
        Question<RaiAdminFrage>(22, "B", 1, "BB1", 4),
        Question<RaiAdminFrage>(23, "B", 2, "BB2", 2, "float"),
        ..HwQuestions(),
        Question<RaiHwFrage>(13, "B", 2, "U031a", 1, "digit"),
        Question<RaiHwFrage>(14, "B", 3, "U04a", 0),
        Question<RaiMdsFrage>(30, "A", 1, "M1", 3, "longtext"),
        Question<RaiMdsFrage>(31, "A", 2, "M2", 1, "1-3", 3, "x;y;z"),
        Question<RaiMdsFrage>(32, "B", 1, "M3", 1, "1,2,+text", 2, "a;b"),
        Question<RaiMhFrage>(40, "A", 1, "B3", 1, "1-2,+text", 2, "a;b", icode: "CHB3"),
        Question<RaiMhFrage>(41, "A", 2, "O2", 1, "0-2", 3, "none;one;two", icode: "CHO3"),
        Question<RaiMhFrage>(42, "A", 3, "O2a1", 0, icode: "iP1a1"),
        Question<RaiMhFrage>(43, "A", 3, "O2a2", 0, icode: "iP1a2"),
        Question<RaiMhFrage>(44, "B", 1, "R1a", 1, "1-2", 2, "no;yes", icode: "CHR1a"),
        Question<RaiMhFrage>(45, "B", 2, "R1b", 0, icode: "CHR1b"),
    ];
}
