/*
 * Int-backed three-value enum, 0 to 2, exposed through bmsag.zfykw.
 */
namespace sjqkt;

internal enum ljmxw : int
{
	vmazc = 0,
	ksfqf = 1,
	wraci = 2
}
