/*
 * Holds establish, close and message-processing timeouts whose establish and close values can be
 * overridden after construction. Each setter validates and rounds its value, then stores a
 * replacement Timeout in overrideTimeout. Every property reads from that override once it exists
 * and from the base values until then. The Effective properties also map zero or negative values
 * to -1.
 */
using System;

namespace Rebex.Net.Internal.Worker
{
	internal class StatefulTimeout : Timeout
	{
		/// <summary>
		/// Stays null until the first Set call. Once set, it supplies all three timeouts, including
		/// ProcessMessage, which no setter changes.
		/// </summary>
		private Timeout overrideTimeout;

		public StatefulTimeout(TimeSpan establish, TimeSpan close, TimeSpan processMessage) : base(establish, close, processMessage)
		{
		}

		public StatefulTimeout(TimeSpan establish, TimeSpan processMessage) : base(establish, processMessage)
		{
		}

		public StatefulTimeout(int establish, int close, int processMessage) : base(establish, close, processMessage)
		{
		}

		public StatefulTimeout(int establish, int processMessage) : base(establish, processMessage)
		{
		}

		public StatefulTimeout(TimeSpan processMessage) : base(processMessage)
		{
		}

		public StatefulTimeout(int processMessage) : base(processMessage)
		{
		}

		public override TimeSpan Establish =>
			overrideTimeout != null
				? overrideTimeout.Establish
				: base.Establish;

		public override TimeSpan Close =>
			overrideTimeout != null
				? overrideTimeout.Close
				: base.Close;

		public override TimeSpan ProcessMessage =>
			overrideTimeout != null
				? overrideTimeout.ProcessMessage
				: base.ProcessMessage;

		public override int EstablishMilliseconds =>
			overrideTimeout != null
				? overrideTimeout.EstablishMilliseconds
				: base.EstablishMilliseconds;

		/// <summary>
		/// Unlike EstablishMilliseconds, a stored 0 comes out as -1 here, while positive values
		/// pass through unchanged.
		/// </summary>
		public int EffectiveEstablishMilliseconds =>
			overrideTimeout != null
				? ToTimeoutOrInfinite(overrideTimeout.EstablishMilliseconds)
				: ToTimeoutOrInfinite(base.EstablishMilliseconds);

		public override int CloseMilliseconds =>
			overrideTimeout != null
				? overrideTimeout.CloseMilliseconds
				: base.CloseMilliseconds;

		public int EffectiveCloseMilliseconds =>
			overrideTimeout != null
				? ToTimeoutOrInfinite(overrideTimeout.CloseMilliseconds)
				: ToTimeoutOrInfinite(base.CloseMilliseconds);

		public override int ProcessMessageMilliseconds =>
			overrideTimeout != null
				? overrideTimeout.ProcessMessageMilliseconds
				: base.ProcessMessageMilliseconds;

		/// <summary>
		/// The first call builds the override from this instance through WithMilliseconds; later
		/// calls build from the existing override instead. In both cases null is passed for the
		/// message timeout.
		/// </summary>
		public void SetEstablishAndClose(int milliseconds)
		{
			var timeout = ValidateTimeout(milliseconds);
			overrideTimeout = overrideTimeout == null
				? WithMilliseconds(timeout, timeout, null)
				: overrideTimeout.WithMilliseconds(timeout, timeout, null);
		}

		public void SetEstablish(int milliseconds)
		{
			var timeout = ValidateTimeout(milliseconds);
			overrideTimeout = overrideTimeout == null
				? WithMilliseconds(timeout, null, null)
				: overrideTimeout.WithMilliseconds(timeout, null, null);
		}

		public void SetClose(int milliseconds)
		{
			var timeout = ValidateTimeout(milliseconds);
			overrideTimeout = overrideTimeout != null
				? overrideTimeout.WithMilliseconds(null, timeout, null)
				: WithMilliseconds(null, timeout, null);
		}

		/// <summary>
		/// -1 and 0 both become -1, values from 1 to 999 are raised to 1000, and 1000 and up pass
		/// through; -2 or below throws. Example: 250 gives 1000, and 4000 gives 4000.
		/// </summary>
		private static int ValidateTimeout(int milliseconds)
		{
			if (milliseconds < -1)
				throw ExceptionFactory.ArgumentOutOfRange(nameof(milliseconds), milliseconds, "Timeout must be -1 or greater.");

			if (milliseconds <= 0)
				return -1;

			if (milliseconds >= 1000)
				return milliseconds;

			return 1000;
		}

		public static int ToTimeoutOrInfinite(int milliseconds)
		{
			if (milliseconds > 0)
				return milliseconds;

			return -1;
		}
	}
}
