/*
 * Maps the JSON body of one sync download onto typed lists with Newtonsoft.Json, one property per
 * server key. The questions of the modules Admin, Hw, Mds and Mh each arrive in their own
 * "fragen_" list, and their answers in the matching "abklaerung_" list.
 */
using Newtonsoft.Json;
using TALLEVIOMobile.Infrastructure.Models.Api.Response;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.Database.User.Questionnaire;
using System.Collections.Generic;

namespace BelviNix.Core.Models.Network
{
    /// <summary>
    /// Download of one sync, one list per table, with the token that confirms its receipt.
    /// </summary>
    public class SyncDownload : TallevioBaseResponse
    {
        /// <summary>
        /// Newtonsoft only sets the properties whose key is present, so a list whose key is missing
        /// stays null rather than empty; readers must check for null.
        /// </summary>
        [JsonProperty("clients")]
        public List<Client> Clients { get; set; }
        [JsonProperty("staff")]
        public List<Staff> StaffMembers { get; set; }
        [JsonProperty("assessments")]
        public List<RaiAssessment> Assessments { get; set; }
        [JsonProperty("fragen_admin")]
        public List<RaiAdminFrage> QuestionsAdmin { get; set; }
        [JsonProperty("fragen_hw")]
        public List<RaiHwFrage> QuestionsHw { get; set; }
        [JsonProperty("fragen_mds")]
        public List<RaiMdsFrage> QuestionsMds { get; set; }
        [JsonProperty("fragen_mh")]
        public List<RaiMhFrage> QuestionsMh { get; set; }
        [JsonProperty("abklaerung_admin")]
        public List<RaiAbklaerungAdmin> AnswersAdmin { get; set; }
        [JsonProperty("abklaerung_hw")]
        public List<RaiAbklaerungHw> AnswersHw { get; set; }
        [JsonProperty("abklaerung_mds")]
        public List<RaiAbklaerungMds> AnswersMds { get; set; }
        [JsonProperty("abklaerung_mh")]
        public List<RaiAbklaerungMh> AnswersMh { get; set; }
        /// <summary>
        /// Alone among the members this is a single string, not a list of rows.
        /// </summary>
        [JsonProperty("token")]
        public string CompletenessAcknowledgementToken { get; set; }
    }
}
