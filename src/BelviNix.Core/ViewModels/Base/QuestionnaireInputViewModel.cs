using CommunityToolkit.Mvvm.ComponentModel;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Core.ViewModels.Base;

/// <summary>
/// View model of one input question of the given kind and value type.
/// </summary>
public abstract partial class QuestionnaireInputViewModel<TQuestion, TValue> : ObservableObject
	where TQuestion : BaseTallevioQuestion<TValue>
{
}
