/*
 * Public enum of three values starting at 1.
 */
namespace tvxml
{
	public enum fiqxc
	{
		czant = 1,
		zghgy,
		veanw
	}
}
