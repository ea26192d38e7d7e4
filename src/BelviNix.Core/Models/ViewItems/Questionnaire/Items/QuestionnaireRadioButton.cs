using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using TALLEVIOMobile.Infrastructure.Services;
using BelviNix.Core.Exceptions;
using BelviNix.Core.Extensions;
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Validators;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;

public partial class QuestionnaireRadioButton : MutableQuestion<string>
{
    [ObservableProperty] private string _groupName;

    [ObservableProperty] private QuestionnaireRadioButtonItem _selectedItem;

    private BasisFrage _rawQuestion;
    private BasisAbklaerung _rawAnswer;

    public string Title => RawQuestion.CompleteTitle();

    public string Hint => RawQuestion.CompleteAnswerDescription();
    
    public string DeleteButtonText => AppResources.questionnaire_general_deleteselection;
    
    public bool ShowDeleteButton => !RawQuestion.Muss;
    
    public bool IsEditable => RawAnswer.Codtr != TransferCode.Questionnaire.LOCKED;

    [ObservableProperty] private ObservableCollection<QuestionnaireRadioButtonItem> _items = new();

    #region Initialization

    public QuestionnaireRadioButton(
        BasisFrage rawQuestion,
        BasisAbklaerung rawAnswer,
        AnswerSource source,
        IQuestionnaireEntry parent)
        : base(rawQuestion, rawAnswer, parent)
    {
        Source = source;
        // Subscribed before initialization so that setting SelectedItem there passes through
        // SelectedItemChanged.
        PropertyChanged += OnPropertyChanged;

        _rawQuestion = rawQuestion;
        _rawAnswer = rawAnswer;

        // Fills GroupName, Items and the loaded selection before the constructor returns, so a save
        // right after loading keeps the stored answer.
        Initialize();

        if (RawQuestion.Muss)
        {
            AddValidator(new MandatoryFieldValidator<string>(AppResources.questionnaire_general_FieldMustNotBeEmpty));
        }
    }

    private void Initialize()
    {
        // Must be set before the items are filled, because each item copies the group name.
        GroupName = $"{_rawQuestion.Id}_{_rawAnswer.Version}_group";
        FillRadioItemsGoodCase(_rawQuestion);
        
        Value = Source.Get(_rawAnswer);
        // If the stored value matches no item, SelectedItem stays null and raises no change, so
        // Value keeps the stored value.
        SelectedItem = Items.FirstOrDefault(i => i.AnswerValue.Equals(Value));
        if (SelectedItem != null)
        {
            SelectedItem.IsSelected = true;
        }
    }

    private void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(SelectedItem))
        {
            SelectedItemChanged();
        }
    }

    /// <summary>
    /// Builds unlabelled items from Inhalt alone. Content types outside the listed ones produce no
    /// items, only a warning.
    /// </summary>
    private void FillRadioItemsWorstCase(BasisFrage rawQuestion)
    {
        if (rawQuestion.Inhalt != null)
        {
            // Some (not all) Questions contain helper information about the present data, like "1-4,+text".
            // +text should not be used as an answer item, so it is removed here.
            string inhalt = rawQuestion.Inhalt.Replace(",+text", "");

            if (rawQuestion.GetContentType() == ContentType.Range || rawQuestion.GetContentType() == ContentType.RangeAndText)
            {
                // "1-4" yields the values "1" to "4". Non-numeric bounds make int.Parse throw.
                string[] str = inhalt.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                // Text2Text3AsRadioQuestionItems is probably not necessary. I haven't seen such values in the corresponding table.

                string[] textList = rawQuestion.Text2Text3AsRadioQuestionItems();

                for (int i = int.Parse(str[0]); i <= int.Parse(str[1]); i++)
                {
                    Items.Add(new(GroupName, null, i.ToString(), IsEditable));
                }
            }

            if (rawQuestion.GetContentType() == ContentType.Raster
                || rawQuestion.GetContentType() == ContentType.RasterInhaltMismatch
                || rawQuestion.GetContentType() == ContentType.RasterAndText)
            {
                // "a,b,c" yields one item per entry.
                string[] str = inhalt.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string value in str)
                {
                    Items.Add(new(GroupName, null, value, IsEditable));
                }
            }

            if (rawQuestion.GetContentType() != ContentType.RasterAndText
                && rawQuestion.GetContentType() != ContentType.RangeAndText
                && rawQuestion.GetContentType() != ContentType.Raster
                && rawQuestion.GetContentType() != ContentType.Range
                && rawQuestion.GetContentType() != ContentType.RasterInhaltMismatch)
            {
                TallevioLoggingService.Instance.Warn("Dieser Fall darf eigentlich nicht auftreten. " + rawQuestion);
            }
        }
        else
        {
            // This case probably doesn't need to be there, but it doesn't hurt either.
            TallevioLoggingService.Instance.Warn("Dieser Fall darf eigentlich nicht auftreten. Aber wir versuchen mal was daraus zu machen.");
            if (rawQuestion.Raster.HasValue)
            {
                // This path counts from 0, so Raster 3 gives "0", "1" and "2".
                for (int i = 0; i < RawQuestion.Raster.Value; i++)
                {
                    Items.Add(new(GroupName, null, i.ToString(), IsEditable));
                }
            }
            else
            {
                // Es gibt ein Feld, welches komplett leer ist. Dieser Fall kann auftreten.
                // Die Frage zeigt keine Antwort bzw _inhalt steht auf "".
                // Hier gibt es entweder ein Mapping Probleme von der .net-xml zum sqlite-objekt oder die Frage stammt aus einer älteren Fassung.
                // Dieser Fall ist zu beobachten.
            }
        }
    }

    /// <summary>
    /// Labelled items are used only when the label count equals both the Inhalt count and Raster,
    /// and a null Raster also falls back. For example, four labels, four Inhalt values and Raster 4
    /// give four labelled items.
    /// </summary>
    private void FillRadioItemsGoodCase(BasisFrage rawQuestion)
    {
        if (rawQuestion.Inhalt == null)
        {
            FillRadioItemsWorstCase(rawQuestion);
            return;
        }

        // There are Questions, which actually contain a valid _inhalt field.
        // Some fields have _text and _text2 (and sometimes _text3) fields which contain more information about the answer
        // The following function tries to find a temporal solution to parse what is known about the _text and _inhalt fields.
        if (rawQuestion.Text2Text3RadioAnswerCount() != rawQuestion.InhaltRadioAnswerCount())
        {
            FillRadioItemsWorstCase(rawQuestion);
            return;
        }

        if (rawQuestion.Text2Text3RadioAnswerCount() != rawQuestion.Raster)
        {
            FillRadioItemsWorstCase(rawQuestion);
            return;
        }

        string[] answerValues = rawQuestion.AnswerValues();
        string[] answerItems = rawQuestion.Text2Text3AsRadioQuestionItems();

        for (int i = 0; i < answerValues.Length; i++)
        {
            Items.Add(new(GroupName, answerItems[i], answerValues[i], IsEditable));
        }
    }

    #endregion

    #region Command Implementation

    [RelayCommand]
    private void DeleteSelection()
    {
        // The item's IsSelected is not tied to SelectedItem, so it is reset by hand before the
        // selection is cleared.
        if (SelectedItem != null)
        {
            SelectedItem.IsSelected = false;
        }
        SelectedItem = null!;
    }

    #endregion

    #region Observable Property Field Changed Event
    
    private void SelectedItemChanged()
    {
        // Value follows the selection and becomes null when the selection is cleared.
        Value = SelectedItem?.AnswerValue;
    }

    #endregion

    #region Abstract Method Implementation

    public override BasisAbklaerung PrepareRawAnswer()
    {
        BasisAbklaerung rawAnswer = base.PrepareRawAnswer();

        // Source decides which field of the record receives Value.
        Source.Set(rawAnswer, Value);

        return rawAnswer;
    }
    
    public override void SetAnswerValue(string? value)
    {
        BasisAbklaerung rawAnswer = base.PrepareRawAnswer();

        Source.Set(rawAnswer, value);
    }

    #endregion

    public class Blueprint : TallevioQuestionBlueprint
    {
        public override IQuestionnaireEntry Build(IQuestionnaireEntry parent)
        {
            return new QuestionnaireRadioButton(RawQuestion, RawAnswer, Source, parent) { UpdateAction = UpdateAction };
        }
    }
}
