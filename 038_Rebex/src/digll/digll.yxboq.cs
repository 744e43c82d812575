/*
 * Enum with four values numbered 0 to 3, where vnjda is the default.
 */
#nullable disable
#pragma warning disable CS1591
namespace digll;

internal enum yxboq
{
    vnjda = 0,

    blddt = 1,

    cuwko = 2,

    lagai = 3
}
