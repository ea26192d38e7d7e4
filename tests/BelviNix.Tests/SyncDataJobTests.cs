/*
 * Runs RaiDataService through one sync cycle over a TestDatabase. It stores a download, stores a
 * second download whose full client list drops a client, picks the answers to upload and then
 * cleans the uploaded answers.
 */
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.Network;
using static BelviNix.Tests.QuestionData;

namespace BelviNix.Tests;

public class SyncDataJobTests
{
    [Fact]
    public async Task A_download_is_stored_and_completed_answers_are_sent_then_cleaned()
    {
        using var db = new TestDatabase();
        // Every download carries the same staff, assessment, Hw questions and old answer 500 with
        // Codtr "1"; only the client list changes between calls.
        SyncDownload Download(params Client[] clients) => new()
        {
            Clients = clients.ToList(), StaffMembers = [Staff(3)], Assessments = [Assessment(1, "First")],
            QuestionsHw = HwQuestions().ToList(),
            AnswersHw = [new RaiAbklaerungHw { Id = 500, Gid = Guid.NewGuid(), Frage_Id = 10, Patientennummer = 7, Wert = "old", Codtr = "1" }]
        };

        await db.RaiData.SaveDataToDataBase(Download(Client(7, "Muster"), Client(8, "Beispiel")));
        Assert.Equal(2, (await db.Database.GetAllAsync<Client>()).Count);
        Assert.Equal(3, (await db.Database.GetAllAsync<RaiHwFrage>()).Count);

        // A full list without a client removes it locally.
        await db.RaiData.SaveDataToDataBase(Download(Client(7, "Muster")));
        Assert.Equal("Muster", Assert.Single(await db.Database.GetAllAsync<Client>()).Lastname);

        // Answer 501 belongs to client 8 with Codtr "4", and answer 8 belongs to client 7 with
        // Codtr "1".
        await db.Insert(new RaiAbklaerungHw { Id = 501, Gid = Guid.NewGuid(), Frage_Id = 11, Patientennummer = 8, Wert = "2", Codtr = "4" },
            new RaiAbklaerungHw { Id = 8, Gid = Guid.NewGuid(), Frage_Id = 11, Patientennummer = 7, Wert = "1", Codtr = "1" });
        var upload = await db.RaiData.GetDataToSend();
        // Only 501 is picked for upload; the Codtr "1" rows stay behind.
        Assert.Equal(501, Assert.Single(upload.AnswersHw).Id);
        Assert.Empty(upload.AnswersAdmin);

        // The uploaded client's answers go; another client's answer whose Id is that client's number stays.
        await db.RaiData.CleanAnswers(upload);
        Assert.Equal([8, 500], (await db.Database.GetAllAsync<RaiAbklaerungHw>()).Select(answer => answer.Id).Order());
    }
}
