/*
 * Wraps arrays from itmnk<T0>.ytpdz in abuvg buffers and later returns them there.
 */
namespace uhxpl;

internal struct iqulq<T0> : hqlqf<T0>
{
	public abuvg<T0> cjciv(int minimumLength)
	{
		T0[] array = itmnk<T0>.ytpdz.qnczd(minimumLength);
		// The same array fills both abuvg arguments, once cast to dppez<T0>.
		return new abuvg<T0>((dppez<T0>)array, array);
	}

	public void xzpge(abuvg<T0> buffer)
	{
		itmnk<T0>.ytpdz.pdiwq(buffer.slluu, true);
	}
}
