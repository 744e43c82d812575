/*
 * Extension methods that wrap an mpfzv channel: pusfe wraps it in an ayprt holding extra data and
 * calls amaoi at once only for role xpfjl, and wsxio wraps it in a vhxgx built with qnulh
 * settings.
 */
namespace idwzl
{
	internal static class fwvpm
	{
		public static mpfzv pusfe(this mpfzv channel, supgy<byte> data, bhxnk role)
		{
			if (channel == null)
			{
				throw new System.ArgumentNullException("channel");
			}
			ayprt wrapped = new ayprt(channel, data);
			if (role == bhxnk.xpfjl)
			{
				wrapped.amaoi();
			}
			return wrapped;
		}

		public static mpfzv wsxio(this mpfzv channel, qnulh settings)
		{
			if (channel == null)
			{
				throw new System.ArgumentNullException("channel");
			}
			return new vhxgx(channel, settings);
		}
	}
}
