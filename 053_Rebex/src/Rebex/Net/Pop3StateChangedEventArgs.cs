using System;
namespace Rebex.Net
{
	/// <summary>
	/// Provides data for the Pop3.StateChanged event.
	/// </summary>
	[Serializable]
	public class Pop3StateChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Both states are fixed at construction, so a handler always sees the transition that
		/// raised the event.
		/// </summary>
		private Pop3State _oldState;
		private Pop3State _newState;

		/// <summary>
		/// Gets the previous state of the Pop3 client.
		/// </summary>
		public Pop3State OldState
		{
			get { return _oldState; }
		}

		/// <summary>
		/// Gets the new state of the Pop3 client.
		/// </summary>
		public Pop3State NewState
		{
			get { return _newState; }
		}

		/// <summary>
		/// Initializes a new instance of the Pop3StateChangedEventArgs class.
		/// </summary>
		/// <param name="oldState">The previous state of the Pop3 client.</param>
		/// <param name="newState">The current state of the Pop3 client.</param>
		public Pop3StateChangedEventArgs(Pop3State oldState, Pop3State newState)
		{
			_oldState = oldState;
			_newState = newState;
		}
	}
}
