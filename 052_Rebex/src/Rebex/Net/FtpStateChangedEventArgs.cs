/*
 * Event data for a state transition, holding the previous state and the new state as read-only
 * values fixed at construction.
 */
using System;

namespace Rebex.Net
{
	[Serializable]
	public class FtpStateChangedEventArgs : EventArgs
	{
		private FtpState _oldState;
		private FtpState _newState;
		public FtpState OldState { get => _oldState; }
		public FtpState NewState { get => _newState; }

		public FtpStateChangedEventArgs(FtpState oldState, FtpState newState)
		{
			_oldState = oldState;
			_newState = newState;
		}
	}
}
