// Stands in for the organisation's server: its data as the data file holds it, and what it keeps in
// memory while it runs (access tokens, downloads waiting for their confirmation, confirmed syncs).
using Newtonsoft.Json;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.Network;

namespace BelviNix.Backend;

/// <summary>
/// The download's lists, the company and its employees with their passwords. Uploads change the
/// answers in memory only.
/// </summary>
public class ServerData : SyncDownload
{
    /// <summary>
    /// Answers stored by the server get ids from here on, clear of the ids the app gives its own.
    /// </summary>
    private const long FirstServerAnswerId = 1_000_001;

    private readonly Dictionary<string, string> _accessTokens = new();
    private readonly Dictionary<string, (string UserId, long Change)> _syncTokens = new();
    private readonly Dictionary<string, long> _confirmedChanges = new();
    private readonly Dictionary<Guid, long> _answerChanges = new();
    private long _lastChange;

    [JsonProperty("company")]
    public int Company { get; set; }

    [JsonProperty("users")]
    public List<User> Users { get; set; }

    public static ServerData Load(string path) => JsonConvert.DeserializeObject<ServerData>(File.ReadAllText(path));

    public User FindUser(string userId) => Users.FirstOrDefault(user => user.UserId == userId);

    public string Login(User user)
    {
        var accessToken = Guid.NewGuid().ToString("N");
        _accessTokens[accessToken] = user.UserId;
        return accessToken;
    }

    public string UserOfAccessToken(string accessToken) => _accessTokens.GetValueOrDefault(accessToken);

    /// <summary>
    /// Clients, staff and assessments always whole (the app deletes what is missing); questions and
    /// answers since the user's last confirmed download, or all of them for a full one.
    /// </summary>
    public SyncDownload Download(string userId, bool full)
    {
        var since = !full && _confirmedChanges.TryGetValue(userId, out var confirmed) ? confirmed : -1;
        var token = Guid.NewGuid().ToString("N");
        _syncTokens[token] = (userId, _lastChange);

        // The questions change only with the data file, so only a download from nothing holds them.
        return new SyncDownload
        {
            Clients = Clients, StaffMembers = StaffMembers, Assessments = Assessments,
            QuestionsAdmin = since < 0 ? QuestionsAdmin : null, QuestionsHw = since < 0 ? QuestionsHw : null,
            QuestionsMds = since < 0 ? QuestionsMds : null, QuestionsMh = since < 0 ? QuestionsMh : null,
            AnswersAdmin = AnswersOfChangedPatients(AnswersAdmin, since), AnswersHw = AnswersOfChangedPatients(AnswersHw, since),
            AnswersMds = AnswersOfChangedPatients(AnswersMds, since), AnswersMh = AnswersOfChangedPatients(AnswersMh, since),
            CompletenessAcknowledgementToken = token
        };
    }

    /// <summary>
    /// False for a token this user was not given.
    /// </summary>
    public bool Confirm(string userId, string token)
    {
        if (!_syncTokens.Remove(token, out var download) || download.UserId != userId) return false;

        _confirmedChanges[userId] = download.Change;
        return true;
    }

    public void Upload(SyncUpload upload)
    {
        Store(AnswersAdmin, upload.AnswersAdmin);
        Store(AnswersHw, upload.AnswersHw);
        Store(AnswersMds, upload.AnswersMds);
        Store(AnswersMh, upload.AnswersMh);
    }

    /// <summary>
    /// An answer known by its Gid is replaced, keeping its server id; every stored answer counts as
    /// completed.
    /// </summary>
    private void Store<T>(List<T> answers, List<T> uploaded) where T : BasisAbklaerung
    {
        foreach (var answer in uploaded ?? [])
        {
            var index = answers.FindIndex(stored => stored.Gid == answer.Gid);
            answer.Id = index >= 0 ? answers[index].Id : Math.Max(FirstServerAnswerId, answers.Select(stored => stored.Id + 1).DefaultIfEmpty(0).Max());
            answer.Codtr = TransferCode.Questionnaire.COMPLETE;
            if (index >= 0) answers[index] = answer;
            else answers.Add(answer);
            _answerChanges[answer.Gid] = ++_lastChange;
        }
    }

    /// <summary>
    /// All answers of each patient with an answer changed after since, as the app deletes all
    /// answers of a patient it uploaded answers of.
    /// </summary>
    private List<T> AnswersOfChangedPatients<T>(List<T> answers, long since) where T : BasisAbklaerung
    {
        var patients = answers.Where(answer => _answerChanges.GetValueOrDefault(answer.Gid) > since)
                              .Select(answer => answer.Patientennummer)
                              .ToHashSet();
        return answers.Where(answer => patients.Contains(answer.Patientennummer)).ToList();
    }
}

/// <summary>
/// An employee who can log in; the staff row with Id = UserId belongs to them.
/// </summary>
public class User
{
    [JsonProperty("user_id")]
    public string UserId { get; set; }

    [JsonProperty("password")]
    public string Password { get; set; }

    [JsonProperty("display_name")]
    public string DisplayName { get; set; }

    [JsonProperty("instantsync")]
    public bool Instantsync { get; set; }
}
