/*
 * A public interface whose single method returns a yaocs value.
 */
namespace egurq
{
	public interface kdsrz
	{
		yaocs mrpxr();
	}
}
