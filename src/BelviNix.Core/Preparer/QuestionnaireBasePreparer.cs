/*
 * Builds a displayable questionnaire from a flat list of raw questions and their stored answers.
 * Prepare groups the questions by area into blocks and turns each question into blueprints through
 * the injected question preparer. Each question gets a matching answer of type AnswerType, which
 * is also registered in the parameter's answer set. Grouped questions are left out at block level
 * and pulled into their group blueprints by matcher. After the tree is built, sequence headers are
 * inserted into each block, and subclasses can hook in at set points: before conversion, per
 * answer, per blueprint and after completion.
 */
using TALLEVIOMobile.Infrastructure.Services;
using BelviNix.Core.Helpers;
using BelviNix.Core.Models;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;
using BelviNix.Core.Preparer.QuestionMatcher;

namespace BelviNix.Core.Preparer;

public abstract class QuestionnaireBasePreparer<AnswerType> :  IQuestionnairePreparer
    where AnswerType : BasisAbklaerung, new()
{
    private readonly IQuestionPreparer _questionPreparer;

    protected QuestionnaireBasePreparer(IQuestionPreparer questionPreparer)
    {
        _questionPreparer = questionPreparer.NotNull();
    }

    public virtual Task<TallevioQuestionnaire> Prepare(QuestionnairePrepareParameter toPrepare, CancellationToken ct = default)
    {
        // GroupBy keeps blocks in the order in which each area first appears in the raw question
        // list.
        var rawblocks = toPrepare.RawQuestionnaire.Questions.GroupBy(item => item.Bereich).ToList();
            
        FirstChancePrePrepareHook(rawblocks, toPrepare);
            
        // Blocks whose questions all produced no blueprints come back as null and are dropped
        // here, so they get no page.
        var preparedBlocks = rawblocks
            .Select(block => ConvertBlock(block, toPrepare))
            .Where(it => it != null)
            .ToList();
        var rootBlueprint = new QuestionnairePage.Blueprint();
        rootBlueprint.AddRange(preparedBlocks);

        var questionnaire = new TallevioQuestionnaire(toPrepare.RawQuestionnaire.QuestionnaireType, rootBlueprint.Build() as QuestionnairePage);

        // Numbering runs on the built questionnaire, after every block and group has been filled,
        // and before LastChance sees the result.
        AddSequentialNumbers(questionnaire);
            
        LastChance(questionnaire);
        return Task.FromResult(questionnaire);
    }

    private QuestionnairePage.Blueprint? ConvertBlock(
        IGrouping<string, BasisFrage> rawBlock,
        QuestionnairePrepareParameter parameter
    )
    {
        var blueprints = rawBlock
            .SelectMany(question => ConvertQuestion(question, parameter, false))
            .ToList();

        if(blueprints.Count == 0) return null;

        // The header takes its label from the first question of the block, so every question in an
        // area is assumed to share the same area name.
        var header = new BlockHeader(rawBlock.Key, rawBlock.First().BereichBez);
        var blueprint = new QuestionnairePage.Blueprint(blueprints)
        {
            Header = header
        };

        return blueprint;
    }

    private void AddSequentialNumbers(IQuestionnaire questionnaire)
    {
        if (questionnaire.Root is not QuestionnaireGroup root) return ;
        
        foreach(var block in root)
            if (block is QuestionnaireGroup qb)
                AddSequentialNumbersInBlock(qb);
    }

    /// <summary>
    /// A header is placed in front of each run of questions with the same Laufnr. For example,
    /// items with Laufnr 1, 1, 2 give the order H1, q1, q1, H2, q2. After an insert at i, the loop
    /// moves on to the shifted question at i+1, which now matches lastSeq and is not given a second
    /// header. Items with no raw question count as -1 and get no header.
    /// </summary>
    private static void AddSequentialNumbersInBlock(QuestionnaireGroup block)
    {
        var lastSeq = -1;
        for(int i = 0; i<block.Count; i++)
        {
            // Since we only inject this, we expect it to bethe correct type!
            var item = block[i] as ITallevioQuestion;

            // Get sequential and sub sequential number, if one is invalid, the question does not exist! 
            var seq = item.RawQuestion?.Laufnr ?? -1;
            var subSeq = item.RawQuestion?.SubLaufnr ?? -1;
                
            if(seq == -1 )
                continue;
            
            if (seq != lastSeq)
            {
                block.Insert(i, new SequentialHeader(seq, block));
                lastSeq = seq;
            }
                
        }
    }

    #region Helper
    private BasisAbklaerung CreateRawAnswer() => BasisAbklaerung.New<AnswerType>();

    private BasisAbklaerung GetRawAnswer(
        BasisFrage rawQuestion,
        QuestionnairePrepareParameter parameter
    )
    {
        // A stored answer is reused if one exists; otherwise a fresh answer of AnswerType is
        // created.
        var rawAnswer = parameter.Answers.AnswerForQuestion(rawQuestion.Id) ?? CreateRawAnswer();

        // The stored answer must be exactly AnswerType, not merely derived from it, or preparation
        // stops with an InvalidOperationException.
        if (rawAnswer.GetType() != typeof(AnswerType))
            throw new InvalidOperationException(
                "Tried to create an answer of incorrect type! Excepted Type " + typeof(AnswerType).Name + ", got " +
                rawAnswer.GetType().Name);
        
        // The hook runs before the ids below are written, so for a newly created answer Frage_Id,
        // Version and Patientennummer are not yet set inside it. Any values the hook gives those
        // fields are overwritten.
        PrepareRawAnswer(rawQuestion, rawAnswer, parameter);
        
        rawAnswer.Frage_Id = rawQuestion.Id;
        rawAnswer.Version = rawQuestion.Version;
        rawAnswer.Patientennummer = parameter.Patient.PatientId;

        
        // I hate multiple source o truth for this, but it fixed everything!
        if (!parameter.Answers.AllAnswers.ContainsKey(rawAnswer.Frage_Id))
            parameter.Answers.AllAnswers.Add(rawAnswer.Frage_Id, rawAnswer);
        
        return rawAnswer;
    }

    protected virtual void PrepareRawAnswer(
        BasisFrage rawQuestion,
        BasisAbklaerung
            rawAnswer, 
        QuestionnairePrepareParameter parameter
    )
    {
    }
    
    /// <summary>
    /// The answer is resolved and registered before the skip check in CreateQuestionBlueprints.
    /// That means grouped questions also get an answer at block level. After that, each blueprint
    /// is filled in a fixed order: group members, update action, raw values, then the subclass
    /// hook.
    /// </summary>
    private IEnumerable<IQuestionnaireEntryBlueprint> ConvertQuestion(
        BasisFrage rawQuestion,
        QuestionnairePrepareParameter parameter,
        bool isQuestionGroup
    )
    {
        var updateAction = parameter.UpdateAction;
        
        var rawAnswer = GetRawAnswer(rawQuestion, parameter);

        var blueprints = CreateQuestionBlueprints(rawQuestion, rawAnswer, parameter, isQuestionGroup);

        foreach (var item in blueprints)
        {
            FillBlueprintGroup(item, parameter);

            FillBlueprintUpdateAction(item, updateAction);

            FillBlueprintValues(item, rawQuestion, rawAnswer);

            PrepareBlueprint(item, rawQuestion, rawAnswer);
        }

        return blueprints;
    }
    #endregion
    
    private IEnumerable<IQuestionnaireEntryBlueprint> CreateQuestionBlueprints(BasisFrage rawQuestion, BasisAbklaerung rawAnswer,QuestionnairePrepareParameter parameter, bool isQuestionGroup )
    {
        // At block level (isQuestionGroup false), questions that the subclass marks as grouped
        // give nothing, so they appear only inside their group. A null result from the question
        // preparer is treated as empty.
        if (!isQuestionGroup && IsQuestionInGroup(rawQuestion))
            return Enumerable.Empty<IQuestionnaireEntryBlueprint>();
        
        return _questionPreparer.Prepare(rawQuestion, rawAnswer, parameter) ?? Enumerable.Empty<IQuestionnaireEntryBlueprint>();
    }

    protected virtual bool IsQuestionInGroup(BasisFrage rawQuestion) => false;

    #region FillValues
    /// <summary>
    /// Filling a group calls ConvertQuestion for its members, and that call comes back here. Groups
    /// nested inside groups are filled the same way.
    /// </summary>
    private void FillBlueprintGroup(IQuestionnaireEntryBlueprint item, QuestionnairePrepareParameter parameter)
    {
        if (item is QuestionnaireVariableGroup.Blueprint variableGroup)
            FillVariableGroup(variableGroup, parameter);

        if (item is QuestionnaireRoomVariableGroup.Blueprint roomVariableGroup)
            FillRoomGroup(roomVariableGroup, parameter);

        if (item is QuestionnaireDiagnosticGroup.Blueprint diagnosticVariableGroup)
            FillDiagnosticGroup(diagnosticVariableGroup, parameter);
    }

    private void FillVariableGroup(QuestionnaireVariableGroup.Blueprint group, QuestionnairePrepareParameter parameter)
    {
        foreach (var subquestion in group.SubQuestions)
        {
            // A matcher may match several raw questions, and each one is converted. A matcher that
            // finds none is logged and skipped.
            var rawQuestions = parameter.RawQuestionnaire.Questions.Where(i => subquestion.Matches(i));
            if (!rawQuestions.Any())
            {
                TallevioLoggingService.Instance.Warn($"Group looked for question {subquestion} that were not found in questionnaire! ");
                continue;
            }

            // SelectMany is deferred, so the member questions are converted only when the group
            // enumerates this sequence.
            var blueprints = rawQuestions
                .SelectMany(q => ConvertQuestion(q, parameter, true));
            
            group.AddQuestionBlueprints(blueprints);
        }
    }
    
    private void FillRoomGroup(QuestionnaireRoomVariableGroup.Blueprint group, QuestionnairePrepareParameter parameter)
    {
        foreach (var subquestion in group.SubQuestions)
        {
            var rawQuestions = parameter.RawQuestionnaire.Questions.Where(i => subquestion.Matches(i));
            if (!rawQuestions.Any())
            {
                TallevioLoggingService.Instance.Warn($"Group looked for question {subquestion} that were not found in questionnaire! ");
                continue;
            }

            var blueprints = rawQuestions
                .SelectMany(q => ConvertQuestion(q, parameter, true));
            
            @group.AddQuestionBlueprints(blueprints);
        }
    }

    private void FillDiagnosticGroup(QuestionnaireDiagnosticGroup.Blueprint group, QuestionnairePrepareParameter parameter)
    {
        foreach (var subquestion in group.SubQuestions)
        {
            var rawQuestions = parameter.RawQuestionnaire.Questions.Where(i => subquestion.Matches(i));
            if (!rawQuestions.Any())
            {
                TallevioLoggingService.Instance.Warn($"Group looked for question {subquestion} that were not found in questionnaire! ");
                continue;
            }

            var blueprints = rawQuestions
                .SelectMany(q => ConvertQuestion(q, parameter, true));
            
            group.AddQuestionBlueprints(blueprints);
        }
    }
     
    private void FillBlueprintValues(IQuestionnaireEntryBlueprint item, BasisFrage rawQuestion, BasisAbklaerung rawAnswer)
    {
        if (item is not TallevioQuestionBlueprint q) return;

        q.RawAnswer = rawAnswer;
        q.RawQuestion = rawQuestion;
    }
    
    /// <summary>
    /// The update action is pushed down through nested group blueprints. For the three
    /// variable-group kinds it is also set on their main question.
    /// </summary>
    private void FillBlueprintUpdateAction(IQuestionnaireEntryBlueprint item, Action updateAction)
    {
        if (item is TallevioQuestionBlueprint q) q.UpdateAction = updateAction;

        if (item is QuestionnaireGroupBlueprint group)
            foreach (var subitem in group)
                FillBlueprintUpdateAction(subitem, updateAction);
        
        if(item is QuestionnaireVariableGroup.Blueprint vG) vG.MainQuestion.UpdateAction = updateAction;
        if(item is QuestionnaireRoomVariableGroup.Blueprint rG) rG.MainQuestion.UpdateAction = updateAction;
        if(item is QuestionnaireDiagnosticGroup.Blueprint dG) dG.MainQuestion.UpdateAction = updateAction;
    }
    
    #endregion
    
    /// <summary>
    /// Runs after values and the update action have been filled, so overrides see the linked raw
    /// question and answer.
    /// </summary>
    protected virtual void PrepareBlueprint(IQuestionnaireEntryBlueprint item, BasisFrage rawQuestion, BasisAbklaerung rawAnswer)
    {
    }

    /// <summary>
    /// Gets the grouped blocks list itself before conversion, so an override can add, remove or
    /// reorder blocks.
    /// </summary>
    public virtual void FirstChancePrePrepareHook( List<IGrouping<string, BasisFrage>> rawblocks, QuestionnairePrepareParameter toPrepare)
    {
    }

    public virtual void LastChance(TallevioQuestionnaire questionnaire)
    {
        
    }

    #region Helper-Prepares

    /// <summary>
    /// Links two date inputs found by matcher using the given validator. If either field is
    /// missing, only a warning is logged and nothing is linked.
    /// </summary>
    protected static void ConnectDates(TallevioQuestionnaire questionnaire, IQuestionMatcher aMatcher, IQuestionMatcher bMatcher, QuestionnaireDateInput.DateValidator validator)
    {
        var a = questionnaire.FindField<QuestionnaireDateInput>(aMatcher);
        var b = questionnaire.FindField<QuestionnaireDateInput>(bMatcher);
        if (a == null || b == null)
        {
            TallevioLoggingService.Instance.Warn("Not connected!");
            return;
        }
        
        a.ConnectOtherDateField(b, validator);
    }
    #endregion

    /// <summary>
    /// Sets the blueprint's source to Extension1 only for question ids in the given set. Other
    /// blueprints keep their current source.
    /// </summary>
    public void UseExtension1(TallevioQuestionBlueprint blueprint, BasisFrage rawQuestion,HashSet<long> exceptions)
    {
        if (exceptions.Contains(rawQuestion.Id)) 
            blueprint.Source = AnswerSource.Extension1;
        
    }
}
