/*
 * Three processing modes; Default is zero, so it is the value of an unassigned field.
 */
namespace olruh { internal enum ProcessingMode { Default=0,
Partial=1,
Full=2 } }
