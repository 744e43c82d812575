/*
 * Public two-member enum: vabss is 0 and the default, and qplsk is 1.
 */
namespace egurq;

public enum jewwp
{
	vabss = 0,
	qplsk = 1
}
