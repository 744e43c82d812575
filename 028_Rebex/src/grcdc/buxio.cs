/*
 * Public enumeration with three consecutive values, fodld zero through onxjy two.
 */
namespace grcdc
{
	public enum buxio
	{
		fodld = 0,
		jdemd = 1,
		onxjy = 2
	}
}
