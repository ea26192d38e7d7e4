/*
 * Declares two calls that open system settings: general and battery.
 */
namespace BelviNix.Core.Interfaces;

public interface ISystemSettingsService
{
    void OpenSettings();
    void OpenBatterySettings();
}
