/*
 * Int-backed enum of four consecutive values 0 through 3, the type of jvqlr.divbn.
 */
namespace sjqkt;

internal enum cslqe : int
{
	hmoyq = 0,
	vxyqb = 1,
	mzanh = 2,
	rgrqi = 3
}
