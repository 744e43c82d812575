/*
 * Identifies one end of a connection as client or server; None is zero, so it is the default
 * value.
 */
namespace olruh { internal enum ConnectionSide { None=0,
Client=1,
Server=2 } }
