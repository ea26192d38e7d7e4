// Stands in for the models, enums and base view model of the maker's TALLEVIOMobile.Infrastructure library,
// which can't be had: only the members the project uses.
using CommunityToolkit.Mvvm.ComponentModel;
using Newtonsoft.Json;

namespace TALLEVIOMobile.Infrastructure.Models.Api.Response
{
    public class TallevioBaseResponse
    {
    }

    public class AuthUserResponse : TallevioBaseResponse
    {
        [JsonProperty("user_exists")]
        public bool UserExists { get; set; }
    }

    public class AuthResponse : TallevioBaseResponse
    {
        public string Company { get; set; }
        public string DisplayName { get; set; }
        public bool Instantsync { get; set; }
        public string AccessToken { get; set; }
        public int ApiVersion { get; set; }
        public int ApiRevision { get; set; }
    }
}

namespace TALLEVIOMobile.Infrastructure.Models.Popup
{
    /// <summary>
    /// The texts of a password popup.
    /// </summary>
    public class PasswordPopupOptions
    {
        public string Title { get; set; }

        public string Message { get; set; }
    }

    public class SyncRaiProgressInfo
    {
        public int MaxValue { get; set; }
        public int Value { get; set; }
        public string Message { get; set; }
    }
}

namespace TALLEVIOMobile.Infrastructure.Enums
{
    public enum WriteCommandType
    {
        Insert,
        Replace
    }
}

namespace TALLEVIOMobile.Infrastructure.ViewModelParameters
{
    public class PatientViewModelParameter
    {
    }
}

namespace TALLEVIOMobile.Infrastructure.ViewModels
{
    public class BaseViewModel : ObservableObject
    {
        private bool _isBusy;

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        /// <summary>
        /// With this set, the busy popup follows IsBusy.
        /// </summary>
        public bool TrackBusyState { get; set; }

        public virtual Task ViewAppearing() => Task.CompletedTask;
    }
}
