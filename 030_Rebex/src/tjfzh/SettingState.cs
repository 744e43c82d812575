/*
 * A three-state setting in which zero means Default, apart from Enabled and Disabled.
 */
namespace tjfzh;

internal enum SettingState
{
    Default = 0,
    Enabled = 1,
    Disabled = 2,
}
