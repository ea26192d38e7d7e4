/*
 * Reads the fill state of one client's questionnaire answers from SQLite. The table and column
 * names come from the answers mapping of a QuestionnaireTableMapping, so that mapping must be
 * initialized before Execute runs. Execute builds the SQL, binds the client id as its only
 * parameter and keeps the first row. When the client has no answer row, it returns a projection
 * with Editing and Existing false.
 */
using BelviNix.Core.Enums;
using BelviNix.Core.Extensions;
using BelviNix.Core.Helpers;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Services.Questionnaire;
using BelviNix.Core.Services.Questionnaire.Queries;
using SQLite;
using TableMapping = SQLite.TableMapping;

namespace BelviNix.Core.Services.Questionnaire.Queries;

public class QuestionnaireFilledStateQuery : IQuery<QuestionnaireFilledStateProjection>
{
    private readonly QuestionnaireTableMapping _questionnaireMapping;
    private readonly long _clientId;

    public QuestionnaireFilledStateQuery(QuestionnaireTableMapping questionnaireMapping, long clientId)
    {
        _questionnaireMapping = questionnaireMapping.NotNull();
        _clientId = clientId;
    }

    private static string FilledStateQuery(QuestionnaireTableMapping questionnaireMapping)
    {
        TableMapping filled = questionnaireMapping.FilledMapping;
        string codTrColumn = filled.PropertyToColumnName("Codtr");

        // Puts rows with Codtr '0' first and '2' second, so with limit 1 a locked row wins over
        // one being edited.
        string defaultOrdering = $"\r\norder by \r\n\tCASE\r\n\t\tWHEN {codTrColumn} = '0' THEN 0\r\n\t\tWHEN {codTrColumn} = '2' THEN 1\r\n\t\tELSE 2\r\n\tEND";
        string adminQuestionnaireOrdering = "\r\norder by Pos desc\r\n";
        // The admin answers table instead takes the row with the highest Pos.
        string ordering = filled.TableName == "RaiAbklaerungAdmin" ? adminQuestionnaireOrdering : defaultOrdering;

        // Editing is 1 for Codtr '2', Locked is 1 for '0', and Existing is 1 for any non-null
        // Codtr. So a row whose Codtr is null still reports Existing 0. ?1 is bound to the client
        // id.
        return $"\r\nselect\r\n\tCASE\r\n\t\tWHEN {codTrColumn} = '2' THEN 1\r\n\t\tELSE 0\r\n\tEND as Editing,\r\n\tCASE\r\n\t\tWHEN {codTrColumn} is null THEN 0\r\n\t\tELSE 1\r\n\tEND as Existing,\r\n\tCASE\r\n\t\tWHEN {codTrColumn} is '0' THEN 1\r\n\t\tELSE 0\r\n\tEND as Locked\r\nfrom\r\n\t{filled.TableName}\r\nwhere\r\n\t{filled.PropertyToColumnName("Patientennummer")} = ?1\r\n{ordering}\r\nlimit 1\r\n";
    }

    public async Task<QuestionnaireFilledStateProjection> Execute(SQLiteAsyncConnection connection, CancellationToken ct = default)
    {
        string queryString = FilledStateQuery(_questionnaireMapping);
        List<QuestionnaireFilledStateProjection> state = await connection.QueryAsync<QuestionnaireFilledStateProjection>(queryString, _clientId).AnyContext();
        // Cancellation is checked only after the query has finished. The query itself is not
        // cancelled.
        ct.ThrowIfCancellationRequested();

        QuestionnaireFilledStateProjection? result = state.FirstOrDefault();
        // No row matched the client id.
        if (result == null)
        {
            result = new QuestionnaireFilledStateProjection();
            result.Editing = false;
            result.Existing = false;
        }
        return result;
    }
}
