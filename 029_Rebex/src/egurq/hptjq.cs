/*
 * A public interface whose single method returns a wfsmc from an odacs and a ykwrx array.
 */
namespace egurq
{
	public interface hptjq
	{
		wfsmc tkqta(odacs p0, ykwrx[] p1);
	}
}
