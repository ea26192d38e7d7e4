namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

/// <summary>
/// Blueprints of a group's entries; building creates the group first, then each entry inside it.
/// </summary>
public abstract class QuestionnaireGroupBlueprint : List<IQuestionnaireEntryBlueprint>, IQuestionnaireEntryBlueprint
{
    protected QuestionnaireGroupBlueprint(IEnumerable<IQuestionnaireEntryBlueprint> entries)
    {
        if (entries != null) AddRange(entries);
    }

    protected abstract QuestionnaireGroup BuildGroup(IQuestionnaireEntry parent);

    /// <summary>
    /// Without a parent the group is the root of a tree.
    /// </summary>
    public IQuestionnaireEntry Build(IQuestionnaireEntry parent = null)
    {
        var group = BuildGroup(parent);
        using (group.DeferEvents())
        {
            foreach (var blueprint in this)
            {
                group.Add(blueprint.Build(group));
            }
        }

        return group;
    }
}
