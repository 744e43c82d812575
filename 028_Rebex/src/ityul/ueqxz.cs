/*
 * Carries either a channel or a failure, built by implicit conversion from vvywg or xoonf. Each
 * conversion sets one property and leaves the other at its default.
 */
using Rebex.Net;
using Rebex.Net.Servers;

namespace ityul
{
	internal struct ueqxz
	{
		private vvywg channel;

		private xoonf failure;

		public vvywg kyxbb
		{
			get
			{
				return channel;
			}
			private set
			{
				channel = value;
			}
		}

		public xoonf fvsoz
		{
			get
			{
				return failure;
			}
			private set
			{
				failure = value;
			}
		}

		public static implicit operator ueqxz(vvywg channel)
		{
			return new ueqxz
			{
				kyxbb = channel
			};
		}

		public static implicit operator ueqxz(xoonf error)
		{
			return new ueqxz
			{
				fvsoz = error
			};
		}
	}
}
