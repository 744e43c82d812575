using System.Threading;

namespace Rebex.AsyncHelpers
{
	/// <summary>
	/// Thread-safe switcher that has only "ON" or "OFF" state
	/// </summary>
	internal sealed class OnOffSwitch
	{
		private const int ON = 1;
		private const int OFF = 0;

		// For using CompareExchange - none is changed...
		private const int UNUSED_VALUE = -1;

		private int _switchValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="OnOffSwitch"/> class.
		/// </summary>
		public OnOffSwitch()
		{
			_switchValue = OnOffSwitch.OFF;
		}

		/// <summary>
		/// Gets a value indicating whether is on.
		/// </summary>
		/// <value><c>true</c> if this instance is on; otherwise, <c>false</c>.</value>
		public bool IsOn
		{
			get
			{
				// The field only ever holds 0 or 1, so comparing with -1 never writes. The call is
				// used as an atomic read of the current value.
				return Interlocked.CompareExchange( ref _switchValue, UNUSED_VALUE, UNUSED_VALUE ) == OnOffSwitch.ON;
			}
		}

		/// <summary>
		/// Gets a value indicating whether is off.
		/// </summary>
		/// <value><c>true</c> if this instance is off; otherwise, <c>false</c>.</value>
		public bool IsOff => !IsOn;

		/// <summary>
		/// Turns on.
		/// </summary>
		/// <returns>
		/// <c>true</c> if new status is "ON"; otherwise (current value isn't OFF), <c>false</c>
		/// .</returns>
		public bool On()
		{
			// Returns true only for the caller that actually moved the switch from OFF to ON. If
			// it is already ON, this returns false and nothing changes; Off mirrors this.
			return Interlocked.CompareExchange( ref _switchValue, OnOffSwitch.ON, OnOffSwitch.OFF ) == OnOffSwitch.OFF;
		}

		/// <summary>
		/// Turns off.
		/// </summary>
		/// <returns>
		/// <c>true</c> if new status is "OFF"; otherwise (current value isn't ON), <c>false</c>.
		/// </returns>
		public bool Off()
		{
			return Interlocked.CompareExchange( ref _switchValue, OnOffSwitch.OFF, OnOffSwitch.ON ) == OnOffSwitch.ON;
		}
	}
}
