/*
 * Picks a localized full or short questionnaire title from the AppResources strings. Each public
 * method tests the version and hands the type to one of two private switches: the version-3 set
 * when version is exactly 3, the version-2 set for every other number. Admin and Mds have separate
 * strings per version, while Hw and Mh resolve to the same strings in both sets. A
 * QuestionnaireType value without a case raises InvalidEnumArgumentException instead of returning
 * a fallback title.
 */
using BelviNix.Core.Enums;
using System.ComponentModel;
using static BelviNix.Core.Localization.AppResources;

namespace BelviNix.Core.Helpers
{
    public static class QuestionnaireTitle
    {
        public static string GetTranslation(QuestionnaireType type, int version)
        {
            // Only 3 selects the V3 titles; versions 1, 2, 4 or 0 all fall to the V2 branch.
            return version == 3
                ? GetQuestionnaireAdminTitleV3(type)
                : GetQuestionnaireAdminTitleV2(type); // default to v2
        }

        public static string GetShortTranslation(QuestionnaireType type, int version)
        {
            // Uses the same version rule as GetTranslation, so the full and short titles for one
            // call pair always come from the same version set.
            return version == 3
                ? GetQuestionnaireAdminTitleShortV3(type)
                : GetQuestionnaireAdminTitleShortV2(type); // default to v2
        }

        private static string GetQuestionnaireAdminTitleV2(QuestionnaireType type)
        {
            // A cast value outside the four cases, such as (QuestionnaireType)99, reaches the
            // discard arm and throws with 99 as the reported value.
            return type switch
            {
                QuestionnaireType.Admin => questionnaire_admin_title_v2,
                QuestionnaireType.Mds => questionnaire_mds_title_v2,
                QuestionnaireType.Hw => questionnaire_hw_title,
                QuestionnaireType.Mh => questionnaire_mh_title,
                _ => throw new InvalidEnumArgumentException(nameof(type), (int)type, typeof(QuestionnaireType)),
            };
        }
        private static string GetQuestionnaireAdminTitleV3(QuestionnaireType type)
        {
            return type switch
            {
                QuestionnaireType.Admin => questionnaire_admin_title_v3,
                QuestionnaireType.Mds => questionnaire_mds_title_v3,
                QuestionnaireType.Hw => questionnaire_hw_title, //versionsunabhängig
                QuestionnaireType.Mh => questionnaire_mh_title, //versionsunabhängig
                _ => throw new InvalidEnumArgumentException(nameof(type), (int)type, typeof(QuestionnaireType)),
            };
        }

        /// <summary>
        /// Mirrors the full-title switch case for case, but returns the short strings.
        /// </summary>
        private static string GetQuestionnaireAdminTitleShortV2(QuestionnaireType type)
        {
            return type switch
            {
                QuestionnaireType.Admin => questionnaire_admin_titleShort_v2,
                QuestionnaireType.Mds => questionnaire_mds_titleShort_v2,
                QuestionnaireType.Hw => questionnaire_hw_titleShort,
                QuestionnaireType.Mh => questionnaire_mh_titleShort,
                _ => throw new InvalidEnumArgumentException(nameof(type), (int)type, typeof(QuestionnaireType)),
            };
        }

        private static string GetQuestionnaireAdminTitleShortV3(QuestionnaireType type)
        {
            return type switch
            {
                QuestionnaireType.Admin => questionnaire_admin_titleShort_v3,
                QuestionnaireType.Mds => questionnaire_mds_titleShort_v3,
                QuestionnaireType.Hw => questionnaire_hw_titleShort,//versionsunabhängig
                QuestionnaireType.Mh => questionnaire_mh_titleShort, //versionsunabhängig
                _ => throw new InvalidEnumArgumentException(nameof(type), (int)type, typeof(QuestionnaireType)),
            };
        }
    }
}
