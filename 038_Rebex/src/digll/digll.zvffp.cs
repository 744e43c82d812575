/*
 * Members are 1 and 2, so the zero default value matches neither member.
 */
#nullable disable
#pragma warning disable CS1591
namespace digll;

internal enum zvffp
{
    mqecd = 1,

    ggjzh = 2
}
