/*
 * Ordered trust levels from None through Partial to Full, with values 0 to 2.
 */
namespace gnyis;

enum TrustLevel
{
    None = 0,
    Partial = 1,
    Full = 2
}
