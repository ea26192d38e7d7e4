/*
 * Stores a downloaded sync payload in the local SQLite database, and gathers and clears
 * questionnaire answers for upload. SaveDataToDataBase sets the progress total and passes each
 * list of the download to FilterAndWriteData. For clients, staff and assessments,
 * FilterAndWriteData first deletes local rows that the download flags for deletion or no longer
 * contains. It then writes the rows in batched REPLACE statements built by
 * InsertOrReplacePartOfItems. Two row-count fields are shared by these steps and feed every
 * progress message. GetDataToSend collects answers ready to sync, and CleanAnswers deletes those
 * answers along with every other stored answer of the same patients.
 */
namespace BelviNix.Core.Services;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Extensions;
using TALLEVIOMobile.Infrastructure.Enums;
using TALLEVIOMobile.Infrastructure.Interfaces;
using TALLEVIOMobile.Infrastructure.Models.Popup;
using TALLEVIOMobile.Infrastructure.Services;
using Interfaces;
using Localization;
using Models.Database;
using Models.Database.User.Questionnaire;
using Models.Network;

public class RaiDataService : BaseService, IRaiDataService
{
   private readonly IDatabaseService         _databaseService;
   private readonly ISettingsService         _settingsService;
   /// <summary>
   /// Rows written in the current save; raised after each executed batch and reset at the start of
   /// every save.
   /// </summary>
   private          int                      _processedRowsCount;
   /// <summary>
   /// Sum of all list sizes in the current download, sent as the progress maximum.
   /// </summary>
   private          int                      _totalCountOfRowsToProcess;
   public           bool                     IsInitialSync { get; set; }
   public RaiDataService(ISettingsService settingsService,                  IDatabaseService databaseService
                       , ITallevioCrashlyticsService tallevioCrashlyticsService) : base(tallevioCrashlyticsService)
   {
      _settingsService = settingsService;
      _databaseService = databaseService;
   }

   /// <summary>
   /// Clients, staff and assessments are the only lists cleaned against the local table; question
   /// and answer lists are only upserted, so local rows missing from the download stay.
   /// Cancellation is checked here and before each list, so a cancelled save can leave earlier
   /// lists written and later ones untouched.
   /// </summary>
   public async Task SaveDataToDataBase(SyncDownload rootData, CancellationToken cancellationToken = default)
   {
      cancellationToken.ThrowIfCancellationRequested();

      // The total is counted before any rows are written, so the progress maximum stays fixed
      // during the save; a null download gives a total of 0. Each save counts its rows from 0.
      UpdateTotalCountOfRowsToProcess(rootData);
      _processedRowsCount = 0;

      SendProgressMessage(AppResources.sync_message_saving);

      // With a null download only the opening message goes out, with a maximum of 0.
      if (rootData is not null)
      {
         await FilterAndWriteData<Models.Database.Client,                       long>(rootData.Clients, cancellationToken, true);
         await FilterAndWriteData<Staff,                                        long>(rootData.StaffMembers, cancellationToken, true);
         await FilterAndWriteData<RaiAssessment,                                long>(rootData.Assessments, cancellationToken, true);
         await FilterAndWriteData<RaiAdminFrage,                                long>(rootData.QuestionsAdmin, cancellationToken);
         await FilterAndWriteData<RaiHwFrage,                                   long>(rootData.QuestionsHw, cancellationToken);
         await FilterAndWriteData<RaiMdsFrage,                                  long>(rootData.QuestionsMds, cancellationToken);
         await FilterAndWriteData<RaiMhFrage,                                   long>(rootData.QuestionsMh, cancellationToken);
         await FilterAndWriteData<RaiAbklaerungAdmin, System.Guid>(rootData.AnswersAdmin, cancellationToken);
         await FilterAndWriteData<RaiAbklaerungHw,    System.Guid>(rootData.AnswersHw, cancellationToken);
         await FilterAndWriteData<RaiAbklaerungMds,   System.Guid>(rootData.AnswersMds, cancellationToken);
         await FilterAndWriteData<RaiAbklaerungMh,    System.Guid>(rootData.AnswersMh, cancellationToken);
      }
   }

   private void SendProgressMessage(string message)
   {
      var raiProgressInfo = new SyncRaiProgressInfo
      {
         MaxValue = _totalCountOfRowsToProcess,
         Value = _processedRowsCount,
         Message = message
      };

      TallevioMessagingService.SendRaiProgressMessage(raiProgressInfo);
   }

   private void UpdateTotalCountOfRowsToProcess(SyncDownload rootData)
   {
      // Missing lists count as 0: 10 clients, 5 staff members and all other lists null give 15.
      _totalCountOfRowsToProcess = (rootData?.Clients?.Count ?? 0) + (rootData?.StaffMembers?.Count ?? 0) + (rootData?.Assessments?.Count ?? 0) + (rootData?.QuestionsAdmin?.Count ?? 0) + (rootData?.QuestionsHw?.Count ?? 0) + (rootData?.QuestionsMds?.Count ?? 0)
                                   + (rootData?.QuestionsMh?.Count ?? 0) + (rootData?.AnswersAdmin?.Count ?? 0) + (rootData?.AnswersHw?.Count ?? 0) + (rootData?.AnswersMds?.Count ?? 0) + (rootData?.AnswersMh?.Count ?? 0);
   }

   /// <summary>
   /// Writes one list into the table for T, whose key type is T2. A null or empty list returns
   /// before any cleanup, so even a cleaned table keeps all its local rows and no progress message
   /// is sent.
   /// </summary>
   private async Task FilterAndWriteData<T, T2>(List<T> newDataList, CancellationToken cancellationToken, bool needsToBeCleaned = false)
      where T : class, ITransferEntity<T2>, new()
   {
      cancellationToken.ThrowIfCancellationRequested();

      if (newDataList is null || newDataList.Count == 0)
      {
         return;
      }

      if (needsToBeCleaned)
      {
         var dataToCheck = await _databaseService.GetAllAsync<T>();

         var newDataIds = newDataList.Select(d => d.GetId());
         var availableIds = dataToCheck.Select(d => d.GetId());

         // Example: local ids 1, 2, 3 and a download of 2, 3 (DELETE) and 4 mark 3 and 1 for
         // removal, so after the write below the table holds 2 and 4.
         var newDataListIdsToRemove = newDataList.Where(d => d.Codtr == TransferCode.Normal.DELETE).Select(d => d.GetId());
         newDataListIdsToRemove = newDataListIdsToRemove.Concat(availableIds.Except(newDataIds));

         var dataToBeDeleteFromClients = dataToCheck.Where(i => newDataListIdsToRemove.Contains(i.GetId()));

         // Rows are deleted one call at a time, and only those present locally; flagged ids with
         // no local row are ignored.
         foreach (var data in dataToBeDeleteFromClients)
         {
            await _databaseService.DeleteItemAsync(data);
         }

         // Flagged rows are dropped so the REPLACE below does not write them back; in lists that
         // are not cleaned, DELETE-flagged rows are written like any other row.
         newDataList.RemoveAll(d => d.Codtr == TransferCode.Normal.DELETE);
      }

      var type    = typeof(T);
      var mapping = await _databaseService.GetMapping(type);

      var columnCount = mapping.Columns.Length;
      // Rows times columns stays at or just under 3000 parameters per statement: 12 columns give
      // batches of 250 rows, and 7 columns give 428 rows, 2996 parameters, because integer
      // division rounds down.
      var batchSize   = 3000 / columnCount;

      await ReplaceItemsIntoDb<T, T2>(mapping, batchSize, type, newDataList);

      // Progress is reported once per list, after all its batches.
      SendProgressMessage(AppResources.sync_message_saving);
   }

   /// <summary>
   /// Same paging as ReplaceItemsIntoDb but with INSERT, which leaves out primary-key columns so
   /// the database assigns them. Example: 7 items with a page size of 3 give batches of items 0–2,
   /// 3–5 and 6.
   /// </summary>
   private async Task InsertItemsIntoDb<T, T2>(SQLite.TableMapping mapping, int pageSize, Type type, List<T> insertList)
      where T : class, ITransferEntity<T2>, new()
   {
      var start = 0;

      while (start < insertList.Count)
      {
         var end   = Math.Min(start + pageSize, insertList.Count);
         var batch = insertList.GetRange(start, end - start);

         await InsertOrReplacePartOfItems<T, T2>(WriteCommandType.Insert, mapping, type, batch);

         start += pageSize;
      }
   }

   /// <summary>
   /// REPLACE keeps primary-key columns, so a row whose key already exists replaces the stored row
   /// instead of failing.
   /// </summary>
   private async Task ReplaceItemsIntoDb<T, T2>(SQLite.TableMapping mapping, int pageSize, Type type, List<T> insertList)
      where T : class, ITransferEntity<T2>, new()
   {
      var start = 0;

      while (start < insertList.Count)
      {
         var end   = Math.Min(start + pageSize, insertList.Count);
         var batch = insertList.GetRange(start, end - start);

         await InsertOrReplacePartOfItems<T, T2>(WriteCommandType.Replace, mapping, type, batch);

         start += pageSize;
      }
   }

   /// <summary>
   /// Runs one multi-row statement per batch, using the CLR type name as the table name and passing
   /// every value as a numbered parameter.
   /// </summary>
   private async Task InsertOrReplacePartOfItems<T, T2>(WriteCommandType commandType, SQLite.TableMapping mapping, Type type, List<T> batch)
      where T : class, ITransferEntity<T2>, new()
   {
      if (mapping is null || type is null || batch is null || batch.Count == 0)
      {
         return;
      }

      // The column list and the row loop below apply the same primary-key skip over
      // mapping.Columns in the same order, which keeps each placeholder aligned with its column
      // name.
      var columns = mapping.Columns
                           .Where(c => commandType != WriteCommandType.Insert || !c.IsPK)
                           .Select(c => c.Name)
                           .ToList();

      var commandResult = new System.Text.StringBuilder(commandType == WriteCommandType.Insert ? "INSERT INTO " : "REPLACE INTO ")
                         .Append(type.Name)
                         .Append(" (")
                         .Append(String.Join(", ", columns))
                         .Append(") VALUES ");

      var paramList    = new List<object>(batch.Count * columns.Count);
      var allRowValues = new List<string>(batch.Count);

      for (var j = 0; j < batch.Count; j++)
      {
         var rowParams = new List<string>();

         foreach (var column in mapping.Columns)
         {
            if (commandType == WriteCommandType.Insert && column.IsPK)
            {
               continue;
            }

            // Numbering continues across rows: with 3 columns, row 0 gets @p0 to @p2 and row 1
            // gets @p3 to @p5.
            rowParams.Add($"@p{paramList.Count}");
            paramList.Add(column.GetValue(batch[j]));
         }

         allRowValues.Add($"({String.Join(", ", rowParams)})");
      }

      commandResult.Append(String.Join(", ", allRowValues));

      await _databaseService.ExecuteQueryAsync<T>(commandResult.ToString(), paramList.ToArray());

      // Counted only after the statement returns, so a batch that throws adds nothing to progress.
      _processedRowsCount += batch.Count;
   }

   /// <summary>
   /// Answers whose transfer code is COMPLETE_AND_READY_TO_SYNC, the set GetDataToSend uploads.
   /// </summary>
   private Task<List<T>> LoadData<T>() where T : BasisAbklaerung, new()
   {
      return _databaseService.GetTable<T>().Where(answer => answer.Codtr == TransferCode.Questionnaire.COMPLETE_AND_READY_TO_SYNC).ToListAsync();
   }

   /// <summary>
   /// Removes the uploaded answers of one type by Id, then every remaining answer of that type for
   /// the same patients, whatever its transfer code.
   /// </summary>
   private async Task DeleteFromDatabase<T>(List<T> itemsToDelete) where T : BasisAbklaerung, new()
   {
      var listOfIds = itemsToDelete.Select(i => i.Id).ToList();
      var patientennummersToDelete = itemsToDelete.DistinctBy(it => it.Patientennummer)
                                                  .Select(it => it.Patientennummer)
                                                  .ToList();

      var answersTable = _databaseService.GetTable<T>();

      await answersTable.DeleteAsync(i => listOfIds.Contains(i.Id)).AnyContext();

      // Then the other answers of the uploaded patients; the download brings the server's copies.
      if (patientennummersToDelete.Count != 0)
      {
         await answersTable.DeleteAsync(i => patientennummersToDelete.Contains(i.Patientennummer)).AnyContext();
      }
   }

   /// <summary>
   /// Expects an upload as built by GetDataToSend; the four answer types are cleared in turn, each
   /// awaited before the next.
   /// </summary>
   public async Task CleanAnswers(SyncUpload uploadData)
   {
      await DeleteFromDatabase(uploadData.AnswersAdmin).AnyContext();
      await DeleteFromDatabase(uploadData.AnswersHw).AnyContext();
      await DeleteFromDatabase(uploadData.AnswersMds).AnyContext();
      await DeleteFromDatabase(uploadData.AnswersMh).AnyContext();
   }

   public async Task<SyncUpload> GetDataToSend()
   {
      var result = new SyncUpload
      {
         AnswersAdmin = await LoadData<RaiAbklaerungAdmin>().AnyContext()
       , AnswersHw    = await LoadData<RaiAbklaerungHw>().AnyContext()
       , AnswersMds   = await LoadData<RaiAbklaerungMds>().AnyContext()
       , AnswersMh    = await LoadData<RaiAbklaerungMh>().AnyContext()
      };
      return result;
   }
}
