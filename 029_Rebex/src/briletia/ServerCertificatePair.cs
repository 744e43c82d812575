using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace briletia
{
	/// <summary>
	/// Holds a pair of elements of type <typeparamref name="T0" /> and <typeparamref name="T1" />.
	/// </summary>
	/// <typeparam name="T0">The type of the first element.</typeparam>
	/// <typeparam name="T1">The type of the second element.</typeparam>
	internal sealed class ServerCertificatePair<T0, T1>
	{
		/// <summary>
		/// Hidden from the debugger's variable view because the State property already shows this
		/// value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 _state;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 _serverCertificate;

		/// <summary>
		/// The value of the first component.
		/// </summary>
		public T0 State
		{
			get
			{
				return _state;
			}
		}

		/// <summary>
		/// The value of the <c>serverCertificate</c> component.
		/// </summary>
		public T1 ServerCertificate
		{
			get
			{
				return _serverCertificate;
			}
		}

		/// <summary>
		/// Creates a new instance of the <see cref="T:briletia.ServerCertificatePair`2" /> class.
		/// </summary>
		/// <param name="state">The value of the first component.</param>
		/// <param name="serverCertificate">The value of the <c>serverCertificate</c> component.</param>
		[DebuggerHidden]
		public ServerCertificatePair(T0 state, T1 serverCertificate)
		{
			_state = state;
			_serverCertificate = serverCertificate;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			ServerCertificatePair<T0, T1> n = value as ServerCertificatePair<T0, T1>;
			// Same reference is equal at once; a null argument or one of another type becomes null
			// in the cast above and ends in false.
			if ((object)this == n)
			{
				return true;
			}
			// Both components must match in this order, and the default comparer counts two nulls
			// as equal.
			if (n != null && EqualityComparer<T0>.Default.Equals(_state, n._state))
			{
				return EqualityComparer<T1>.Default.Equals(_serverCertificate, n._serverCertificate);
			}
			return false;
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// Unchecked arithmetic wraps instead of throwing; the seed differs per pair type, and
			// equal pairs always hash alike because the same comparers as Equals are used.
			return (unchecked(-1558059972 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(_state)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(_serverCertificate);
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// Null components are formatted as empty text, so printing never throws on them.
			return string.Format(null, fb.fq(11631), new object[2]
			{
				_state?.ToString(),
				_serverCertificate?.ToString()
			});
		}
	}
}
