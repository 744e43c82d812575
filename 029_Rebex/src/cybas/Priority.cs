/*
 * Priority levels with gaps between values; their integer order is Low < Normal < High.
 */
namespace cybas;

internal enum Priority : int
{
    Low = 0,
    Normal = 2,
    High = 4,
}
