/*
 * Wraps two disconnect-related flags in named members: a switch that may be turned on and read,
 * and a latch that records a disconnect type and exposes a Task for it.
 */
using System.Threading.Tasks;

namespace Rebex.Net
{
	/// <summary>
	/// This class holds disconnect-related flags.
	/// </summary>
	internal class DisconnectFlags : SessionFlags
	{
		public bool IfUponReceiveOnlySendSshDisconnect
		{
			get { return OnlySendSshDisconnectUponReceive.Switch; }
		}

		public Task SshDisconnectAlreadySent
		{
			get { return SshDisconnectSent.Task; }
		}

		/// <summary>
		/// Marks the latch with UserDirectiveToSend and returns the latch's result.
		/// </summary>
		public bool TrySetShouldBeSentSshDisconnect()
		{
			return SshDisconnectSent.TrySetShouldBeSent(SshDisconnectType.UserDirectiveToSend);
		}

		public bool IsOnlySendSshDisdrateRionReceiveAlreadySet()
		{
			return OnlySendSshDisconnectUponReceive.IsOn();
		}

		public override string ToString()
		{
			return StringUtil.Format("{0} SendSshDisdrateRionOffSwitch On: {1}, SshDisconnectAlreadySent: {2}", (object)base.ToString(), (object)OnlySendSshDisconnectUponReceive.Switch, (object)IfUponReceiveOnlySendSshDisconnect);
		}

		protected readonly AtomicSwitch OnlySendSshDisconnectUponReceive = new AtomicSwitch();

		/// <summary>
		/// SshDisconnectAlreadySent exposes this latch's Task to callers.
		/// </summary>
		protected readonly LatchWithValue<SshDisconnectType> SshDisconnectSent = new LatchWithValue<SshDisconnectType>();
	}
}
