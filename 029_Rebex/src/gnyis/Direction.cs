/*
 * Distinguishes inbound from outbound direction, with Inbound as the zero default value.
 */
namespace gnyis;

enum Direction
{
    Inbound = 0,
    Outbound = 1,
}
