/*
 * Singleton: the private constructor allows only the one instance that Instance returns.
 */
using System.Diagnostics;
using System.Security;

namespace swhhl
{
	[DebuggerStepThrough]
	internal sealed class Sentinel
	{
		private Sentinel()
		{
		}

		public static Sentinel Instance
		{
			get
			{
				return instance;
			}
		}

		private static Sentinel instance = new Sentinel();
	}
}
