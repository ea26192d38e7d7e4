using System;
using System.Text;
using BelviNix.Core.Extensions;
using BelviNix.Core.Helpers;
using SQLite;

namespace BelviNix.Core.Services.Questionnaire;

public static class TaskCompat
{
	private static Task _completedTask;

	/// <summary>
	/// Caches a finished task so buffered pushes allocate nothing; the race on first use at worst
	/// creates a second completed task.
	/// </summary>
	public static Task CompletedTask => _completedTask ??= Task.FromResult(false);
}

/// <summary>
///     Utility class for building batched sqlite insert queries of all properties of T.
///     num columns in the sqlite insert query = TableMapping(T).InsertColumns
///     num Parameter in the sqlite insert query = TableMapping(T).InsertColumns * batchsize
/// </summary>
public class SqlStreamedInsert<T> : IStreamedSqlOperation<T>
{
	private readonly SQLiteAsyncConnection _connection;
	private readonly StringBuilder _builder = new StringBuilder();
	private TableMapping _mapping;

	private TableMapping.Column[] _columns;
	private int _itemsPerBatch;
	private int _parameterPerItem;
	private List<object> _parameter;
	private string _insertQuery;
	private int _itemCount;
	private Type _tableType;
	private readonly InsertType _insertType;
	private int _maxParameterCount;

	// Constructor for typed inserts
	public SqlStreamedInsert(SQLiteAsyncConnection connection, InsertType insertType, int maxParameterCount = 999) : this(connection, insertType, typeof(T), maxParameterCount)
	{
	}

	// Constructor for typed inserts
	public SqlStreamedInsert(SQLiteAsyncConnection connection, InsertType insertType, Type tableType, int maxParameterCount = 999)
	{
		_connection = connection;
		_tableType = tableType;
		_insertType = insertType;
		_maxParameterCount = maxParameterCount;
		Initialize();
	}

	private void Initialize()
	{
		try
		{
			// Blocks on the async mapping call because constructors cannot await.
			_mapping = _connection.GetMappingAsync(_tableType)
								 .Result;
			_columns = _insertType == InsertType.Insert
				? _mapping.InsertColumns
				: _mapping.InsertOrReplaceColumns;

			var numCols = _columns.Length;
			SimpleContracts.Requires(numCols > 0, $"Type {_tableType.Name} has no colums to insert!");

			// Batch size keeps parameters at or under the limit, e.g. 999 / 20 columns = 49 items
			// (980 parameters); with more columns than the limit it stays 1 item and exceeds it.
			_itemsPerBatch = Math.Max(_maxParameterCount / numCols, 1);
			_parameterPerItem = numCols;
			_parameter = new List<object>(_itemsPerBatch * numCols);
			_insertQuery = BuildInsertQuery(_mapping, _columns, _insertType);
		}
		catch (Exception e)
		{
			Console.WriteLine(e);
			throw;
		}
	}

	private static string BuildInsertQuery(TableMapping mapping, TableMapping.Column[] columns, InsertType insertType)
	{
		var colNameJoin = string.Join(",", columns.Select(c => c.Name));
		var q = $"{(insertType == InsertType.Insert ? "insert" : "insert or replace")} into {mapping.TableName}({colNameJoin}) values";

		return q;
	}

	// method that adds items untill we are at the max parameter for the sqlite execute call
	public Task Push(T item)
	{
		_itemCount++;
		// Values are captured now in column order, so later changes to the item do not reach the
		// database.
		_parameter.AddRange(_columns.Select(c => c.GetValue(item)));

		if (_itemCount < _itemsPerBatch)
		{
			return TaskCompat.CompletedTask;
		}

		// A full batch is written before Push returns, so callers must await it.
		return Flush();
	}

	// method to flush evrything
	public async Task Flush()
	{
		// Without this guard an empty batch would produce a statement with no values.
		if (_itemCount == 0)
		{
			return;
		}

		_builder.Length = 0; // Reset when reuse.
		_builder.Append('(');
		// Builds one placeholder group, e.g. 3 columns give "(?,?,"; the next lines drop the last
		// comma and close it as "(?,?,?),".
		_builder.Insert(1, "?,", _parameterPerItem);

		_builder.Length--;
		_builder.Append("),");
		var item = _builder.ToString();
		_builder.Length = 0;

		// Repeats the group once per buffered item, so a partial last batch gets exactly as many
		// groups as it has parameters.
		_builder.Insert(0, item, _itemCount);
		// remove the trailing comma
		_builder.Length--;
		await _connection.ExecuteAsync(_insertQuery + _builder, _parameter.ToArray())
						  .AnyContext();

		// Reset only after a successful execute; if it throws, the buffered rows stay and a later
		// Flush retries them.
		_parameter.Clear();
		_itemCount = 0;
	}
}
