/*
 * Public two-value enum: korge is 0 and the default, and jctuc is 1.
 */
namespace egurq;

public enum ojnhu
{
	korge,
	jctuc
}
