/*
 * Step sizes whose numeric value equals the step length: none, two or four.
 */
namespace olruh { internal enum StepSize { None=0,
Two=2,
Four=4 } }
