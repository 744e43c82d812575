/*
 * Public enum whose values step by ten, and iawux is set to int.MaxValue.
 */
#nullable disable
#pragma warning disable CS1591
namespace digll;

public enum zkbne
{
    sjnxf = 10,

    vjjty = 20,

    qjkqs = 30,

    czgcg = 40,

    iawux = int.MaxValue
}
