/*
 * Seven ordered stages numbered 0 to 6, so they can be compared numerically to track progress.
 */
namespace olruh { internal enum ProgressStage { Stage0=0,
Stage1=1,
Stage2=2,
Stage3=3,
Stage4=4,
Stage5=5,
Stage6=6 } }
