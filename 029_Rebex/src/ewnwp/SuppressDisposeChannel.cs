/*
 * Forwards every call to a wrapped channel, but Dispose, syzdk and yaleq reach it only when the
 * shared switch's urslu flag is false at the time of the call. Otherwise they return without
 * touching the inner channel.
 */
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace ewnwp
{
	/// <summary>
	/// A channel that wraps an existing channel and passes reading and writing operations through,
	/// but suppresses calls to <see cref="Dispose"/> and closing operations while the suppress cleanup switch is on.
	/// </summary>
	internal class SuppressDisposeChannel : dbmfv, tteaa, xfjjq, IDisposable, ounti, ujjhl
	{
		private readonly dbmfv innerChannel;

		private readonly zqmeg suppressCleanupSwitch;

		public SuppressDisposeChannel(dbmfv innerChannel, zqmeg suppressCleanupSwitch)
		{
			// Both arguments are required, so the later calls never need null checks.
			if (innerChannel == null)
			{
				throw new ArgumentNullException(nameof(innerChannel));
			}
			if (suppressCleanupSwitch == null)
			{
				throw new ArgumentNullException(nameof(suppressCleanupSwitch));
			}
			this.innerChannel = innerChannel;
			this.suppressCleanupSwitch = suppressCleanupSwitch;
		}

		public void Dispose()
		{
			// The flag is read on every call, so clearing it later lets a subsequent Dispose go
			// through.
			if (this.suppressCleanupSwitch.urslu)
			{
				return;
			}
			this.innerChannel.Dispose();
		}

		public Task syzdk()
		{
			if (!this.suppressCleanupSwitch.urslu)
			{
				return this.innerChannel.syzdk();
			}
			return moxgf.lzktf;
		}

		public Task<int> pwugc(ArraySegment<byte> p0)
		{
			// Data calls ignore the switch and always pass straight through.
			return this.innerChannel.pwugc(p0);
		}

		public Task<int> vpbel(ArraySegment<byte> p0)
		{
			return this.innerChannel.vpbel(p0);
		}

		public Task yaleq()
		{
			if (!this.suppressCleanupSwitch.urslu)
			{
				return this.innerChannel.yaleq();
			}
			return moxgf.sojdy;
		}
	}
}
