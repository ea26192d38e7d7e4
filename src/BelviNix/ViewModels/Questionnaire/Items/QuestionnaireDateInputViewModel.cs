using System;

using BelviNix.Core.Models.ViewItems.Questionnaire.Items;
using BelviNix.Core.ViewModels.Base;

namespace BelviNix.ViewModels.Questionnaire.Items;

public partial class QuestionnaireDateInputViewModel : QuestionnaireInputViewModel<QuestionnaireDateInput, DateTime?>
{ }
