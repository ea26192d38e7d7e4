using System.Linq;
using System.Runtime.InteropServices;
using BelviNix.Core.Enums;
using BelviNix.Core.Exceptions;
using BelviNix.Core.Helpers;
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Validators;
using BelviNix.Core.Preparer;
using QuestionMatcher = BelviNix.Core.Preparer.QuestionMatcher;
using ActionPrepareAction = BelviNix.Core.Preparer.ActionQuestionPreparer.PrepareAction;
using ActionPrepareActions = BelviNix.Core.Preparer.ActionQuestionPreparer.PrepareActions;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;
public static class Blueprints
{
    /// <summary>
    /// Returns a factory function to create a
    /// <see cref="QuestionnaireTextInput.Blueprint"/>
    /// with the specified max length of the raw text.
    /// </summary>
    /// <param name="maxLength">The maximum length for the answer value.</param>
    public static ActionPrepareAction FreeText(int maxLength) => (q, a, param) => new QuestionnaireTextInput.Blueprint(true, maxLength);

    /// <summary>
    /// Creates a factory function to create a
    /// <see cref="QuestionnaireDateInput.Blueprint"/>
    /// that fills an empty answer value with the current date.
    /// </summary>
    public static ActionPrepareAction AutfillDate => (q, a, param) =>
    {
        // Date drops the time part, so the stored text always ends in " 00:00"; the day is padded
        // to two digits but the month is not, giving text shaped like "05.3.2025 00:00".
        var now = System.DateTime.Now.Date;

        // Prefill only when the answer is empty or whitespace, so a value already entered or
        // loaded is kept each time the question is prepared again.
        if (string.IsNullOrWhiteSpace(a.Wert))
        {
            a.Wert = now.ToString(RaiConstants.TallevioDateTimeFormat);
        }

        return new QuestionnaireDateInput.Blueprint();
    };

    /// <summary>
    /// Creates a factory function to create a
    /// <see cref="QuestionnaireDateInput.Blueprint"/>
    /// for entering a date.
    /// </summary>
    public static ActionPrepareAction Date => (q, a, param) => new QuestionnaireDateInput.Blueprint();

    /// <summary>
    /// Creates a factory function to create a
    /// <see cref="QuestionnaireDateInput.Blueprint"/>
    /// with a warning validator for the birthdate
    /// indicating over too high ages and with the default title from
    /// the raw question text.
    /// </summary>
    /// <param name="ageWarning">
    /// The maximum allowed age of the patient before giving a warning.
    /// </param>
    public static ActionPrepareAction Age(int ageWarning) => (q, a, param) => 
    {
        // The age check goes into WarningValidators, so a patient older than ageWarning produces a
        // warning rather than blocking the answer.
        return new QuestionnaireDateInput.Blueprint
        {
            WarningValidators =
            [
                new AgeValidator(
                    ageWarning,
                    false,
                    null,
                    AppResources.questionnaire_admin_validation_bb5age)
            ]
        };
    };

    /// <summary>
    /// Creates a factory function to create a
    /// <see cref="QuestionnaireDateInput.DateTimeBlueprint"/>
    /// for entering a date and a time.
    /// </summary>
    public static ActionPrepareAction DateTime => (q, a, param) => new QuestionnaireDateInput.DateTimeBlueprint();

    /// <summary>
    /// Creates a factory function to create a <see cref="QuestionnaireIntInput.Blueprint"/>
    /// or <see cref="QuestionnaireFloatInput.Blueprint"/> with the specified minimum,
    /// maximum, and null value settings for a warning validator.
    /// </summary>
    /// <param name="min">The minimum value for the validator.</param>
    /// <param name="max">The maximum value for the validator.</param>
    /// <param name="allowNull">Indicates whether null values are allowed.</param>
    /// <param name="errorKey">The key in the localization file to use for a warning.</param>
    /// <exception cref="InvalidOperationException">
    /// Thrown if the question type is not integer or float.
    /// </exception>
    public static ActionPrepareAction NumberBetweenWarning(
        int min,
        int max,
        bool allowNull,
        string errorKey) => (q, a, param) =>
    {
        // Fragetyp 1 maps to an integer input and 2 to a float input; the same int bounds are
        // passed to both validators. Any other question type throws when the factory runs, not
        // when it is created.
        return q.Fragetyp switch
        {
            QuestionType.Integer => new QuestionnaireIntInput.Blueprint
            {
                ParsedWarningValidators = [
                    new BetweenValidator(
                        min,
                        max,
                        allowNull,
                        errorKey)
                ]
            },
            QuestionType.FloatingPoint => new QuestionnaireFloatInput.Blueprint
            {
                ParsedWarningValidators = [
                    new BetweenValidatorFloat(
                        min,
                        max,
                        allowNull,
                        errorKey)
                ]
            },
            _ => throw new InvalidOperationException(
                $"Only valid for int or float, got {q.Fragetyp}")
        };
    };

    /// <summary>
    /// Creates a factory function to create a
    /// <see cref="QuestionnaireIntInput.Blueprint"/>
    /// for a single-digit integer input with a warning validator.
    /// </summary>
    public static ActionPrepareAction SingleDigitInt => NumberBetweenWarning(
        0,
        9,
        false,
        AppResources.questionnaire_general_IntFieldTooLongError);

    /// <summary>
    /// Creates a factory function to create a
    /// <see cref="QuestionnaireIntInput.Blueprint"/>
    /// for a single-digit integer input with a warning validator specific to medication.
    /// </summary>
    public static ActionPrepareAction SingleDigitMedicinIntInput =>
        NumberBetweenWarning(
            0,
            9,
            false,
            AppResources.questionnaire_general_MedicinIntFieldTooLongError);

    /// <summary>
    /// Returns a factory function to create a
    /// <see cref="QuestionnaireRadioAndTextInput.RadioTextBlueprint"/>
    /// to choose an option from different choices.
    /// </summary>
    /// <param name="ifItem">Some value to filter.</param>
    public static ActionPrepareAction RadioAndText(int ifItem) => (q, a, param) =>
    {
        // ifItem is passed through unchanged; how it is used is decided by RadioTextBlueprint.
        return new QuestionnaireRadioAndTextInput.RadioTextBlueprint(ifItem);
    };

    /// <summary>
    /// Creates a factory function to create a
    /// <see cref="QuestionnaireVariableGroup.Blueprint"/> with the specified
    /// sub-question matchers.
    /// </summary>
    /// <param name="subQuestionMatcher">The sub-question matchers to apply.</param>
    public static ActionPrepareAction Group(
        params QuestionMatcher.IQuestionMatcher[] subQuestionMatcher) => (q, a, param) =>
    {
        // The junction input is bound to the same raw question and answer as the group, so the
        // group's own selection is stored in this answer.
        var junctionBlueprint = new QuestionnaireRadioButton.Blueprint
        {
            RawQuestion = q,
            RawAnswer = a
        };

        return new QuestionnaireVariableGroup.Blueprint(
            q,
            junctionBlueprint,
            subQuestionMatcher);
    };

    /// <summary>
    /// Creates a factory function to create a
    /// <see cref="QuestionnaireRoomVariableGroup.Blueprint"/> with the specified
    /// sub-question matchers.
    /// </summary>
    /// <param name="subQuestionMatcher">The sub-question matchers to apply.</param>
    public static ActionPrepareAction RoomGroup(
        params QuestionMatcher.IQuestionMatcher[] subQuestionMatcher) => (q, a, param) =>
    {
        // A room group uses an integer input as its junction, where the other groups use a radio
        // button.
        var junctionBlueprint = new QuestionnaireIntInput.Blueprint
        {
            RawQuestion = q,
            RawAnswer = a
        };

        return new QuestionnaireRoomVariableGroup.Blueprint(
            q,
            junctionBlueprint,
            subQuestionMatcher);
    };

    /// <summary>
    /// Creates a factory function to create a
    /// <see cref="QuestionnaireDiagnosticGroup.Blueprint"/> with the specified
    /// sub-question matcher.
    /// </summary>
    /// <param name="subQuestionMatcher">The sub-question matcher to apply.</param>
    public static ActionPrepareAction DiagnosticGroup(
        QuestionMatcher.IQuestionMatcher subQuestionMatcher) => (q, a, param) =>
    {
        // This junction is built the same way as in Group, but the diagnostic group takes a single
        // sub-question matcher instead of a params array.
        var junctionBlueprint = new QuestionnaireRadioButton.Blueprint
        {
            RawQuestion = q,
            RawAnswer = a
        };

        return new QuestionnaireDiagnosticGroup.Blueprint(
            q,
            junctionBlueprint,
            subQuestionMatcher);
    };

    /// <summary>
    /// Creates a factory function to create a
    /// <see cref="QuestionnaireTextInput.Blueprint"/>
    /// for entering detailed diagnostic information.
    /// </summary>
    public static ActionPrepareAction DetailedDefinition = (q, a, param) =>
    {
        // The text is stored in Extension1, which leaves Wert free for another input on the same
        // answer; the length limit is 500.
        return new QuestionnaireTextInput.Blueprint(true, 500)
        {
            Source = AnswerSource.Extension1
        };
    };

    /// <summary>
    /// Creates a factory function to create two
    /// <see cref="QuestionnaireTextInput.Blueprint"/>'s
    /// for entering a surname and a last name.
    /// </summary>
    public static ActionPrepareActions SurnameAndLastname = (q, a, param) =>
    {
        // The two inputs split one answer between Extension1 and Extension2. No Title is set, so
        // both fields keep the default title.
        return
        [
            new QuestionnaireTextInput.Blueprint(false, 0)
            {
                Source = AnswerSource.Extension1
            },
            new QuestionnaireTextInput.Blueprint(false, 0)
            {
                Source = AnswerSource.Extension2
            }
        ];
    };

    /// <summary>
    /// Creates a factory function to create two <see cref="QuestionnaireTextInput.Blueprint"/>'s
    /// for entering a surname and a last name.
    /// </summary>
    public static ActionPrepareActions SurnameLastnameV2 = (q, a, param) =>
    {
        // Same split as SurnameAndLastname, but with explicit titles and empty hints so the two
        // fields can be told apart.
        return
        [
            new QuestionnaireTextInput.Blueprint(false, 0)
            {
                Source = AnswerSource.Extension1,
                Title = AppResources.questionnaire_general_surname,
                Hint = string.Empty,
            },
            new QuestionnaireTextInput.Blueprint(false, 0)
            {
                Source = AnswerSource.Extension2,
                Title = AppResources.questionnaire_general_lastname,
                Hint = string.Empty,
            }
        ];
    };

    /// <summary>
    /// Creates a factory function to create a <see cref="QuestionnaireTextInput.Blueprint"/>
    /// for entering a surname and a case number.
    /// </summary>
    public static ActionPrepareActions SurnameCaseNumber = (q, a, param) =>
    {
        // Only one input is returned, and it writes to Wert.
        return
        [
            new QuestionnaireTextInput.Blueprint(false, 0)
            {
                Source = AnswerSource.Wert,
                Title = AppResources.questionnaire_general_surname,
                Hint = string.Empty,
            }
        ];
    };

    /// <summary>
    /// Creates a factory function to create three <see cref="QuestionnaireTextInput.Blueprint"/>'s
    /// for displaying a surname and a last name and a case number.
    /// </summary>
    public static ActionPrepareActions SurnameLastnameFallnummer = (q, a, param) =>
    {
        // All three fields are read-only. The third reads Wert and is the only optional field, so
        // an empty case number does not block the questionnaire.
        return
        [
            new QuestionnaireTextInput.Blueprint(false, 0)
            {
                Source = AnswerSource.Extension1,
                Title = AppResources.questionnaire_general_surname,
                Hint = string.Empty,
                Editable = false,
            },
            new QuestionnaireTextInput.Blueprint(false, 0)
            {
                Source = AnswerSource.Extension2,
                Title = AppResources.questionnaire_general_lastname,
                Hint = string.Empty,
                Editable = false,
            },
            new QuestionnaireTextInput.Blueprint(false, 0)
            {
                Source = AnswerSource.Wert,
                Title = AppResources.questionnaire_general_InsuranceAndCaseNumber,
                Hint = string.Empty,
                Editable = false,
                IsMandatory = false,
            }
        ];
    };

    /// <summary>
    /// Creates a factory function to create a <see cref="QuestionnaireTextInput.Blueprint"/>
    /// for entering a signature.
    /// </summary>
    public static ActionPrepareAction Signature = (q, a, param) =>
    {
        if (string.IsNullOrWhiteSpace(a.Wert))
        {
            // Prefills the signature with the logged-in staff member's display name only when it
            // is empty, so an earlier signature is never overwritten.
            a.Wert = param.StaffObject.DisplayName;
        }

        return new QuestionnaireTextInput.Blueprint(false, 0);
    };

    /// <summary>
    /// Creates a factory function to create a <see cref="QuestionnaireTextInput.Blueprint"/>
    /// for displaying the patient's name.
    /// </summary>
    public static ActionPrepareAction PatientName = (q, a, param) =>
    {
        // Extension1 is tested and written here, so an existing name survives re-preparation; Wert
        // is not touched.
        if (string.IsNullOrWhiteSpace(a.Extension1))
        {
            Client patient = param.Patient;
            // Produces text shaped like "<Lastname> , <Firstname>", with a space before and after
            // the comma.
            a.Extension1 = patient.Lastname + " , " + patient.Firstname;
        }
        
        return new QuestionnaireTextInput.Blueprint(false, 0);
    };

    /// <summary>
    /// Creates a factory function to create a <see cref="QuestionnaireTextInput.Blueprint"/>
    /// for displaying the first name of the patient.
    /// </summary>
    public static ActionPrepareAction FirstName = (q, a, param) =>
    {
        // Prefilled from the patient only when empty; the field is read-only and optional, so the
        // prefilled value is the one kept.
        if (string.IsNullOrWhiteSpace(a.Wert))
        {
            Client patient = param.Patient;
            a.Wert = patient.Firstname;
        }

        return new QuestionnaireTextInput.Blueprint(false, 0)
        {
            IsMandatory = false,
            Editable = false
        };
    };

    /// <summary>
    /// Creates a factory function to create a <see cref="QuestionnaireTextInput.Blueprint"/>
    /// for displaying the last name of the patient.
    /// </summary>
    public static ActionPrepareAction LastName = (q, a, param) =>
    {
        // Same rule as FirstName, using the patient's last name.
        if (string.IsNullOrWhiteSpace(a.Wert))
        {
            Client patient = param.Patient;
            a.Wert = patient.Lastname;
        }

        return new QuestionnaireTextInput.Blueprint(false, 0)
        {
            IsMandatory = false,
            Editable = false
        };
    };

    /// <summary>
    /// Creates a factory function to create a <see cref="QuestionnaireTextInput.Blueprint"/>
    /// for displaying the first name of the patient in the Extension1 field.
    /// </summary>
    public static ActionPrepareAction FirstNameToExt1 = (q, a, param) =>
    {
        // The emptiness check looks at Wert while the value is written to Extension1.
        if (string.IsNullOrWhiteSpace(a.Wert))
        {
            Client patient = param.Patient;
            a.Extension1 = patient.Firstname;
        }

        return new QuestionnaireTextInput.Blueprint(false, 0)
        {
            IsMandatory = false,
            Editable = false
        };
    };

    /// <summary>
    /// Creates a factory function to create a <see cref="QuestionnaireTextInput.Blueprint"/>
    /// for displaying the last name of the patient in the Extension1 field.
    /// </summary>
    public static ActionPrepareAction LastNameToExt1 = (q, a, param) =>
    {
        // The emptiness check looks at Wert while the value is written to Extension1.
        if (string.IsNullOrWhiteSpace(a.Wert))
        {
            Client patient = param.Patient;
            a.Extension1 = patient.Lastname;
        }

        return new QuestionnaireTextInput.Blueprint(false, 0)
        {
            IsMandatory = false,
            Editable = false
        };
    };

    /// <summary>
    /// Creates a factory function to create a <see cref="QuestionnaireTextInput.Blueprint"/>
    /// for displaying the last name of the patient in the Extension1 field.
    /// </summary>
    public static ActionPrepareAction LastNameInExtension1 = (q, a, param) =>
    {
        // Unlike LastNameToExt1, this checks the same field it fills, so an existing Extension1 is
        // kept.
        if (string.IsNullOrWhiteSpace(a.Extension1))
        {
            Client patient = param.Patient;
            a.Extension1 = patient.Lastname;
        }

        return new QuestionnaireTextInput.Blueprint(false, 0)
        {
            IsMandatory = false,
            Editable = false
        };
    };
    
    /// <summary>
    /// Creates a factory function to create a <see cref="QuestionnaireTextInput.Blueprint"/>
    /// for displaying the member's function in the Wert field.
    /// </summary>
    public static ActionPrepareAction PersonalFunctionAduaMds = (q, a, param) =>
    {
        // Any other questionnaire type fails here while the blueprint is prepared, before anything
        // is written into the answer.
        if (param.RawQuestionnaire.QuestionnaireType != QuestionnaireType.Adua
            && param.RawQuestionnaire.QuestionnaireType != QuestionnaireType.Mds)
        {
            throw new InvalidConfigurationException(
                "This blueprint is only allowed for ADUA and Mds QuestionnaireTypes");
        }

        // Wert is prefilled only for Adua questionnaires; for Mds it is left as it is.
        if (
            string.IsNullOrWhiteSpace(a.Wert)
            && param.RawQuestionnaire.QuestionnaireType == QuestionnaireType.Adua
        )
        {
            // The staff member's function is stored as its ToString text, not as a number.
            a.Wert = param.StaffObject.Function.ToString();
        }
        
        // After the guard above, "not Mds" can only mean Adua, so Extension1 is also prefilled for
        // Adua only, and an Mds answer gets no prefill at all.
        if (
            string.IsNullOrWhiteSpace(a.Extension1)
            && param.RawQuestionnaire.QuestionnaireType != QuestionnaireType.Mds
        )
        {
            a.Extension1 = param.StaffObject.Function.ToString();
        }

        return new QuestionnaireTextInput.Blueprint(false, 0);
    };

    /// <summary>
    /// Creates a factory function to create two inputs with default titles.
    /// The first entry is a <see cref="QuestionnaireDateInput.Blueprint"/>,
    /// the second is a <see cref="QuestionnaireTextInput.Blueprint"/>.
    /// </summary>
    public static ActionPrepareActions DateAndText = (q, a, param) =>
    {
        // The order matters: the date comes first and is stored in Wert, and the text comes second
        // and is stored in Extension1.
        return
        [
            new QuestionnaireDateInput.Blueprint
            {
                Source = AnswerSource.Wert,
            },
            new QuestionnaireTextInput.Blueprint(false, 0)
            {
                Source = AnswerSource.Extension1,
            }
        ];
    };

    /// <summary>
    /// Creates a factory function to create a <see cref="QuestionnaireFloatInput.Blueprint"/>.
    /// </summary>
    public static ActionPrepareAction FloatInput = (q, a, param) =>
        new QuestionnaireFloatInput.Blueprint();

    /// <summary>
    /// Creates a factory function to create two inputs.
    /// The first entry is a <see cref="QuestionnaireRadioButton.Blueprint"/>.
    /// </summary>
    public static ActionPrepareActions RadiobuttonAndText = (q, a, param) =>
    {
        // The choice is stored in Wert and the free text in Extension1; the empty title and hint
        // keep the text field unlabeled next to the radio buttons.
        return
        [
            new QuestionnaireRadioButton.Blueprint
            {
                Source = AnswerSource.Wert,
            },
            new QuestionnaireTextInput.Blueprint(false, 0)
            {
                Source = AnswerSource.Extension1,
                Title = "",
                Hint = "",
            }
        ];
    };

    /// <summary>
    /// Creates a factory function to create two inputs.
    /// The first entry is a <see cref="QuestionnaireIntInput.Blueprint"/>.
    /// </summary>
    public static ActionPrepareActions IntAndText = (q, a, param) =>
    {
        // The number is stored in Wert; the remark text in Extension1 has no title and uses a
        // localized remarks hint.
        return
        [
            new QuestionnaireIntInput.Blueprint
            {
                Source = AnswerSource.Wert,
            },
            new QuestionnaireTextInput.Blueprint(false, 0)
            {
                Source = AnswerSource.Extension1,
                Title = "",
                Hint = AppResources.questionnaire_general_Remarks,
            }
        ];
    };

    /// <summary>
    /// Creates a factory function to create two inputs.
    /// The first entry is a <see cref="QuestionnaireSingleCheckbox.Blueprint"/>.
    /// </summary>
    public static ActionPrepareActions CheckboxAndText = (q, a, param) =>
    {
        return
        [
            new QuestionnaireSingleCheckbox.Blueprint
            {
                // The checkbox state is stored in Wert and the free text in Extension1, with no
                // title or hint.
                Source = AnswerSource.Wert,
            },
            new QuestionnaireTextInput.Blueprint(false, 0)
            {
                Source = AnswerSource.Extension1,
                Title = "",
                Hint = "",
            }
        ];
    };
}
