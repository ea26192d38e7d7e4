using CommunityToolkit.Mvvm.ComponentModel;

namespace BelviNix.Core.Models.Sync;

/// <summary>
/// Progress of the sync that is running: the last progress message, and the rows saved so far out
/// of the rows the download holds.
/// </summary>
public partial class SyncProgress : ObservableObject
{
    [ObservableProperty] private string _message;
    [ObservableProperty] private int _value;
    [ObservableProperty] private int _maxValue;
}
