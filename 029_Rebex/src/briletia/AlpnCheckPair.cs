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
	internal sealed class AlpnCheckPair<T0, T1>
	{
		/// <summary>
		/// Hidden from the debugger's view; ServerHelloVersion exposes the same value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 _serverHelloVersion;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 _checkAlpnResult;

		/// <summary>
		/// The value of the <c>serverHelloVersion</c> component.
		/// </summary>
		public T0 ServerHelloVersion
		{
			get
			{
				return _serverHelloVersion;
			}
		}

		/// <summary>
		/// The value of the <c>checkAlpnResult</c> component.
		/// </summary>
		public T1 CheckAlpnResult
		{
			get
			{
				return _checkAlpnResult;
			}
		}

		/// <summary>
		/// Creates a new instance of the <see cref="T:briletia.AlpnCheckPair`2" /> class.
		/// </summary>
		/// <param name="serverHelloVersion">The value of the <c>serverHelloVersion</c> component.</param>
		/// <param name="checkAlpnResult">The value of the <c>checkAlpnResult</c> component.</param>
		[DebuggerHidden]
		public AlpnCheckPair(T0 serverHelloVersion, T1 checkAlpnResult)
		{
			_serverHelloVersion = serverHelloVersion;
			_checkAlpnResult = checkAlpnResult;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			AlpnCheckPair<T0, T1> n = value as AlpnCheckPair<T0, T1>;
			// Same reference is equal at once; a null argument or an object of any other type cast
			// to null here and ends in false.
			if ((object)this == n)
			{
				return true;
			}
			// Unlike most pair types here, the first component is the server hello version, not a
			// state; it is checked first, and two null values count as equal.
			if (n != null && EqualityComparer<T0>.Default.Equals(_serverHelloVersion, n._serverHelloVersion))
			{
				return EqualityComparer<T1>.Default.Equals(_checkAlpnResult, n._checkAlpnResult);
			}
			return false;
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// Each pair type has its own seed, so equal components in different pair types usually
			// hash apart; overflow wraps, and a null component hashes as 0.
			return (unchecked(779278977 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(_serverHelloVersion)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(_checkAlpnResult);
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// Null components are passed as null and appear as empty text in the output.
			return string.Format(null, fb.fq(11678), new object[2]
			{
				_serverHelloVersion?.ToString(),
				_checkAlpnResult?.ToString()
			});
		}
	}
}
