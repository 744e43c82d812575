/*
 * Public enum with values 0, 1, 2 and 5, leaving 3 and 4 unnamed.
 */
#nullable disable
#pragma warning disable CS1591
namespace digll;

public enum zhkzp
{
    lxqvm = 0,

    oejjo = 1,

    xbnkk = 2,

    sahcr = 5
}
