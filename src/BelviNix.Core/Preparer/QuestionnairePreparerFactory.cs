/*
 * Picks one of six injected preparers from a questionnaire type and version. Admin and Mds split
 * at version 3, Hw and Mh ignore the version, and other types throw.
 */
using BelviNix.Core.Enums;
using System.ComponentModel;

namespace BelviNix.Core.Preparer;

public class QuestionnairePreparerFactory : IQuestionnairePreparerFactory
{
    private readonly IQuestionnairePreparer adminPreparer;
    private readonly IQuestionnairePreparer adminPreparerV3;
    private readonly IQuestionnairePreparer mdsPreparer;
    private readonly IQuestionnairePreparer mdsPreparerV3;
    private readonly IQuestionnairePreparer mhPreparer;
    private readonly IQuestionnairePreparer hwPreparer;

    /// <summary>
    /// Receives concrete preparer classes but stores them as IQuestionnairePreparer.
    /// adminPreparerV2AndLower ends up in adminPreparer.
    /// </summary>
    public QuestionnairePreparerFactory(QuestionnaireAdminPreparer adminPreparerV2AndLower, QuestionnaireAdminPreparerV3 adminPreparerV3, QuestionnaireMdsPreparer mdsPreparer, QuestionnaireMdsPreparerV3 mdsPreparerV3, QuestionnaireMhPreparer mhPreparer, QuestionnaireHwPreparer hwPreparer)
    {
        this.adminPreparerV3 = adminPreparerV3;
        adminPreparer = adminPreparerV2AndLower;
        this.mdsPreparer = mdsPreparer;
        this.mdsPreparerV3 = mdsPreparerV3;
        this.mhPreparer = mhPreparer;
        this.hwPreparer = hwPreparer;
    }

    public IQuestionnairePreparer Get((QuestionnaireType Type, int Version) parameter)
    {
        var (type, version) = parameter;
        switch (type)
        {
            case QuestionnaireType.Admin:
                // Version 3 and above use the V3 preparer, and every lower value, including 0 or
                // negatives, uses the older one. For example, (Admin, 2) returns adminPreparer and
                // (Admin, 4) returns adminPreparerV3.
                if (version >= 3)
                {
                    return adminPreparerV3;
                }
                else
                {
                    return adminPreparer;
                }
            case QuestionnaireType.Mds:
                // Same threshold as Admin: (Mds, 3) returns mdsPreparerV3 and (Mds, 1) returns
                // mdsPreparer.
                if (version >= 3)
                {
                    return mdsPreparerV3;
                }
                else
                {
                    return mdsPreparer;
                }
            case QuestionnaireType.Hw:
                return hwPreparer;
            // The version is ignored for Hw and Mh, so all versions share one preparer.
            case QuestionnaireType.Mh:
                return mhPreparer;
            default:
                // Any other value, including an undefined number cast to QuestionnaireType, throws
                // InvalidEnumArgumentException carrying its integer value.
                throw new InvalidEnumArgumentException(nameof(type), (int)type, typeof(QuestionnaireType));
        }
    }
}
