/*
 * Methods that accept values and do nothing with them.
 */
namespace velmetor
{
	internal class Nop
	{
		public static void Use(object value)
		{
		}

		public static void UseAll(params object[] values)
		{
		}
	}
}
