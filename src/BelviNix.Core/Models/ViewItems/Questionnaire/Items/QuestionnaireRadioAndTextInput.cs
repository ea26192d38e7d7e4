/*
 * Presents a radio-button question where one option, numbered ShowTextFieldIf, also opens a
 * free-text field. The chosen option is kept in SelectedItem and the free text in the inherited
 * Value. The constructor builds numbered options and hooks PropertyChanged so that SelectedItem
 * changes recompute ShowTextField. It then loads the stored answer through the AnswerValue setter.
 * PrepareRawAnswer writes the option number to Wert and the text to Extension1, and the mandatory
 * check applies only while the text field is visible.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BelviNix.Core.Exceptions;
using BelviNix.Core.Extensions;
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Validators;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;

public partial class QuestionnaireRadioAndTextInput : MutableQuestion<string>
{
    [ObservableProperty] private string _groupName;

    /// <summary>
    ///     Whether or not the text field is to be shown depends upon the selected item.
    ///     If <see cref="SelectedItem"/> is <c>null</c>, then this property should be <c>false</c>.
    ///     If<see cref = "SelectedItem" /> is not <c>null</c>, then <see cref="ShowTextField"/> should equal
    ///     <see cref="SelectedItem"/>.<see cref="QuestionnaireRadioButtonItem.AnswerValue"/>.Equals(<see cref="ShowTextFieldIf"/>.ToString()).
    /// </summary>
    [ObservableProperty] private bool _showTextField;

    [property: AnswerValue]
    [ObservableProperty] private QuestionnaireRadioButtonItem _selectedItem;
    

    public string Title => RawQuestion.CompleteTitle();

    public string Description => "";

    public bool IsEditable => RawAnswer.Codtr != TransferCode.Questionnaire.LOCKED;

    public int ShowTextFieldIf { get; }

    public string DeleteButtonText => AppResources.questionnaire_general_deleteselection;

    public bool ShowDeleteButton => !RawQuestion.Muss;

    /// <summary>
    /// The getter returns the free text while the text field is shown, and otherwise the selected
    /// option number or an empty string. Setter example with ShowTextFieldIf 3: "3" selects option
    /// 3 and shows the field. "2" selects option 2, hides the field and clears Value. "abc" is not
    /// a number, so option 3 is selected and "abc" becomes Value. Null clears everything.
    /// </summary>
    public string AnswerValue
    {
        get
        {
            if (ShowTextField)
            {
                return Value ?? string.Empty;
            }
            else
            {
                return SelectedItem != null ? SelectedItem.AnswerValue : string.Empty;
            }
        }
        set
        {
            if (value == null)
            {
                Value = null!; // This is for the "Delete" button to work
                if (SelectedItem != null)
                {
                    SelectedItem.IsSelected = false;
                }
                SelectedItem = null!;
                return;
            }

            if (int.TryParse(value, out int seflectedAnswerValue))
            {
                ShowTextField = ShowTextFieldIf == seflectedAnswerValue;
                if (!ShowTextField)
                { // Freitext auf keinen Fall anzeigen und alten Wert verwerfen.
                    Value = null;
                }

                QuestionnaireRadioButtonItem? selected = Items.FirstOrDefault(rb => value.Equals(rb.AnswerValue));
                // Assigning SelectedItem raises PropertyChanged, so SelectedItemChanged recomputes
                // ShowTextField from the new item.
                SelectedItem = selected;
                if (SelectedItem != null)
                {
                    SelectedItem.IsSelected = true;
                }
            }
            else
            {
                // Hier ist der Freitexteingabefall. Wenn der Wert nicht in einen Integer eingelesen werden kann.
                QuestionnaireRadioButtonItem? textSelected = Items.FirstOrDefault(rb => $"{ShowTextFieldIf}".Equals(rb.AnswerValue));
                SelectedItem = textSelected;
                if (SelectedItem != null)
                {
                    SelectedItem.IsSelected = true;
                }
                Value = value;
            }
        }
    }

    [ObservableProperty] private ObservableCollection<QuestionnaireRadioButtonItem> _items = new();

    public QuestionnaireRadioAndTextInput(
        BasisFrage rawQuestion,
        BasisAbklaerung rawAnswer,
        AnswerSource source,
        IQuestionnaireEntry parent,
        int showTextFieldAnswerIndex)
        : base(rawQuestion, rawAnswer, parent)
    {
        Source = source;
        ShowTextFieldIf = showTextFieldAnswerIndex;

        // All options share this name so they form one radio group; for Id 42 and Version 7 it is
        // "42_7_group". It is set before InitRadioButtons, which passes it to each item.
        GroupName = $"{rawQuestion.Id}_{rawAnswer.Version}_group";

        // This is subscribed before InitValues so that the loaded selection already updates
        // ShowTextField.
        PropertyChanged += OnPropertyChanged;
        InitRadioButtons();
        InitValues();
        AddValidators();
    }

    private void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(SelectedItem))
        {
            SelectedItemChanged();
        }
    }

    private void SelectedItemChanged()
    {
        // Parses the option's number. Options built in InitRadioButtons carry "1" up to Raster, so
        // with ShowTextFieldIf 3 only option "3" shows the field.
        ShowTextField = SelectedItem != null && ShowTextFieldIf == int.Parse(SelectedItem.AnswerValue);
    }

    private void AddValidators()
    {
        if (RawQuestion.Muss)
        {
            // The mandatory check is wrapped so it runs only while ShouldValidate returns true,
            // which means while the free-text field is shown.
            ConditionalValidator<string> validator = new ConditionalValidator<string>(
                new MandatoryFieldValidator<string>(AppResources.questionnaire_general_FieldMustNotBeEmpty),
                ShouldValidate);

            AddValidator(validator);
        }
    }

    private bool ShouldValidate()
    {
        return ShowTextField;
    }

    private void InitRadioButtons()
    {
        if (RawQuestion.GetContentType() != ContentType.RasterAndText && RawQuestion.GetContentType() != ContentType.RangeAndText)
        {
            throw new InvalidConfigurationException("This ViewType should only be used for the ContentTypes RasterAndText and RangeAndText");
        }

        if (RawQuestion.Raster == null || RawQuestion.Raster == null)
        {
            throw new InvalidConfigurationException("The RawQuestion Raster Property is null. That should not happen");
        }

        string[] answers = RawQuestion.Text2Text3AsRadioQuestionItems();

        // Options are numbered from 1; with Raster 3 they get values "1", "2", "3" and labels
        // answers[0] to answers[2], so answers needs at least Raster entries.
        for (int i = 1; i <= RawQuestion.Raster.Value; i++)
        {
            Items.Add(new(GroupName, answers[i - 1], i.ToString(), IsEditable));
        }
    }

    private void InitValues()
    {
        // Wert goes first and selects the stored option. Extension1 is then assigned to Value, so
        // the stored free text is kept even where the setter cleared it.
        AnswerValue = RawAnswer.Wert;
        Value = RawAnswer.Extension1;
    }

    [RelayCommand]
    private void DeleteSelection()
    {
        // The null path of the AnswerValue setter clears the text and deselects the option, which
        // hides the text field.
        AnswerValue = null!;
    }

    public override BasisAbklaerung PrepareRawAnswer()
    {
        BasisAbklaerung rawAnswer = base.PrepareRawAnswer();

        // This is null when nothing is selected; the free text is saved separately in Extension1.
        rawAnswer.Wert = SelectedItem?.AnswerValue;
        rawAnswer.Extension1 = Value;

        return rawAnswer;
    }
    
    public override void SetAnswerValue(string? value)
    {
        // Writes the value through Source onto a freshly prepared raw answer, without the Wert and
        // Extension1 mapping that PrepareRawAnswer uses.
        BasisAbklaerung rawAnswer = base.PrepareRawAnswer();

        Source.Set(rawAnswer, value);
    }

    public class RadioTextBlueprint : TallevioQuestionBlueprint<string>
    {
        public RadioTextBlueprint(int value)
        {
            Value = value;
        }
        
        public int Value { get; }

        internal override BaseTallevioQuestion<string> BuildInternal(IQuestionnaireEntry parent)
        {
            return new QuestionnaireRadioAndTextInput(RawQuestion, RawAnswer, Source, parent, Value);
        }
    }
}
