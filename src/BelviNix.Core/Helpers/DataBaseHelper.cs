/*
 * Returns a new list of the eleven model types drawn from the database and questionnaire model
 * namespaces. Each call allocates its own list, so a caller can add or remove entries without
 * changing what later calls receive.
 */
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.Database.User.Questionnaire;
using System;
using System.Collections.Generic;

namespace BelviNix.Core.Helpers
{
    public static class DataBaseHelper
    {
        public static List<Type> GetAllModelTypes()
        {
            // A type left out of this list is not returned to any caller.
            List<Type> modelTypes = new()
            {
                typeof(Client),
                typeof(RaiAssessment),
                typeof(Staff),
                typeof(RaiAdminFrage),
                typeof(RaiMdsFrage),
                typeof(RaiHwFrage),
                typeof(RaiMhFrage),
                typeof(RaiAbklaerungAdmin),
                typeof(RaiAbklaerungHw),
                typeof(RaiAbklaerungMds),
                typeof(RaiAbklaerungMh),
            };

            return modelTypes;
        }
    }
}
