/*
 * Point format codes with a byte base type, so each value casts straight to one byte.
 */
namespace olruh { internal enum PointFormat:byte { Option1=1,
Option3=3,
Option4=4 } }
