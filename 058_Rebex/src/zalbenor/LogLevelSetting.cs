/*
 * Log levels in rising severity, from Verbose (0) up to Off (6).
 */
namespace zalbenor;

public enum LogLevelSetting
{
    Verbose = 0,
    Debug = 1,
    Information = 2,
    Warning = 3,
    Error = 4,
    Fatal = 5,
    Off = 6,
}
