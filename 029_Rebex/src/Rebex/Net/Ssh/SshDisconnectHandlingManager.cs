/*
 * Tracks whether an SSH disconnect has been sent, using a flag, and exposes a state machine for
 * the disconnect steps. Callers use TrySendSshDisconnect to claim the send and
 * AutoDisconnectAlreadyDone to check the machine's state.
 */
#region Using Directives

using System;

#endregion

namespace Rebex.Net.Ssh
{
	internal class SshDisconnectHandlingManager : EventSwitch
	{
		protected readonly Flag sendSshDisconnect = new Flag();
		protected readonly ExplicitStateMachine<SshDisconnectState> sshDisconnectStateMachine = new ExplicitStateMachine<SshDisconnectState>();

		public SshDisconnectHandlingManager()
		{
		}

		public bool SshDisconnectAlreadySent
		{
			get { return sendSshDisconnect.Value; }
		}

		public AsyncTask SshDisconnectManagerAsync
		{
			get { return sshDisconnectStateMachine.InputValue; }
		}

		public bool AutoDisconnectAlreadyDone()
		{
			// True once the state machine has reached the AutoDisconnect state.
			return sshDisconnectStateMachine.Test(SshDisconnectState.AutoDisconnect);
		}

		public bool TrySendSshDisconnect()
		{
			// Returns whatever the flag's TrySet reports; SshDisconnectAlreadySent reads this same
			// flag.
			return sendSshDisconnect.TrySet();
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		public override string ToString()
		{
			// The flag value is printed twice, because SshDisconnectAlreadySent reads the same
			// flag.
			return String.Format("{0} SendSshDisdrateRionOffSwitch On: {1}, SshDisconnectAlreadySent: {2}",
				base.ToString(), sendSshDisconnect.Value, SshDisconnectAlreadySent);
		}
	}
}
