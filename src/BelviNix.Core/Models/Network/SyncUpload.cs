/*
 * Carries four lists of BasisAbklaerung subclasses under their own JSON keys in one payload, on
 * top of TallevioBaseResponse. IsEmpty reports whether all four lists lack items.
 */
using Newtonsoft.Json;
using TALLEVIOMobile.Infrastructure.Models.Api.Response;
using BelviNix.Core.Models.Database.User.Questionnaire;
using System.Collections.Generic;

namespace BelviNix.Core.Models.Network
{
    public class SyncUpload : TallevioBaseResponse
    {
        [JsonProperty("abklaerung_admin")]
        public List<RaiAbklaerungAdmin> AnswersAdmin { get; set; }
        [JsonProperty("abklaerung_hw")]
        public List<RaiAbklaerungHw> AnswersHw { get; set; }
        [JsonProperty("abklaerung_mds")]
        public List<RaiAbklaerungMds> AnswersMds { get; set; }
        [JsonProperty("abklaerung_mh")]
        public List<RaiAbklaerungMh> AnswersMh { get; set; }


        /// <summary>
        /// A null list and a zero-length list both count as empty, so three null lists plus an
        /// empty AnswersMh gives true, while one item in any list gives false.
        /// </summary>
        public bool IsEmpty()
        {
            return (AnswersAdmin == null || AnswersAdmin.Count == 0)
                && (AnswersHw == null || AnswersHw.Count == 0)
                && (AnswersMds == null || AnswersMds.Count == 0)
                && (AnswersMh == null || AnswersMh.Count == 0);
        }
    }
}
