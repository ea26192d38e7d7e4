/*
 * Adds a settable integer Key to the inherited PatientViewModelParameter members.
 */
namespace BelviNix.Core.Parameters;

using TALLEVIOMobile.Infrastructure.ViewModelParameters;

public class SurveyTypesParameter : PatientViewModelParameter
{
   public int Key { get; set; }
}
