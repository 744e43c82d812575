/*
 * The value matches the Windows system error code, so native codes cast straight to it.
 */
namespace zalbenor;

public enum Win32Error
{
    AccessDenied = 5,
}
