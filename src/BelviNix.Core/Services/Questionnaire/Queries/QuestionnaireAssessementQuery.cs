/*
 * Lists rows of the RaiAssessment table as id and title pairs, and a flag chooses either the row
 * with id 1 alone or every other row. Table and column names come from the sqlite-net mapping, so
 * the SQL follows the column names the mapping assigns. The aliases equal
 * QuestionnaireAssessement's property names, which lets QueryAsync fill those objects.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BelviNix.Core.Extensions;
using BelviNix.Core.Helpers;
using BelviNix.Core.Models;
using BelviNix.Core.Models.Database.User.Questionnaire;
using SQLite;

namespace BelviNix.Core.Services.Questionnaire.Queries;

public class QuestionnaireAssessementQuery :
	IQuery<List<QuestionnaireAssessement>>
{
	private readonly bool _onlyFirstAssessment;

	public QuestionnaireAssessementQuery(
		bool onlyFirstAssessment)
	{
		_onlyFirstAssessment = onlyFirstAssessment;
	}

	public async Task<List<QuestionnaireAssessement>> Execute(SQLiteAsyncConnection connection,
		CancellationToken ct = default)
	{
		var mapping = await connection
							  .GetMappingAsync<RaiAssessment>();
		var sql = QuestionnaireAssessmentsQuery(mapping);
		// The filter is appended after the from clause. Example: true produces "where <Id column>
		// = 1", and false produces "where <Id column> != 1".
		if (_onlyFirstAssessment)
		{
			sql += $" where {mapping.PropertyToColumnName(nameof(RaiAssessment.Id))} = 1";
		}
		else
		{
			sql += $" where {mapping.PropertyToColumnName(nameof(RaiAssessment.Id))} != 1";
		}

		return await connection.QueryAsync<QuestionnaireAssessement>(sql);
	}

	private static string QuestionnaireAssessmentsQuery(TableMapping mapping)
	{
		return @$"
select
	{mapping.PropertyToColumnName(nameof(RaiAssessment.Id))} as {nameof(QuestionnaireAssessement.Id)},
	{mapping.PropertyToColumnName(nameof(RaiAssessment.Bezeichnung))} as {nameof(QuestionnaireAssessement.Title)}
from {mapping.TableName}";
	}
}

public static class TableMappingExtensions
{
	public static string PropertyToColumnName(this TableMapping mapping, string propertyName)
	{
		if (mapping == null)
		{
			throw new ArgumentNullException(nameof(mapping), "TableMapping cannot be null.");
		}

		return mapping.FindColumnWithPropertyName(propertyName).Name;
	}
}
