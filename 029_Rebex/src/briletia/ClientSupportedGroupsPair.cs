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
	internal sealed class ClientSupportedGroupsPair<T0, T1>
	{
		/// <summary>
		/// Hidden from the debugger's variable view; State exposes the same value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 _state;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 _clientSupportedGroupsExtension;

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
		/// The value of the <c>clientSupportedGroupsExtension</c> component.
		/// </summary>
		public T1 ClientSupportedGroupsExtension
		{
			get
			{
				return _clientSupportedGroupsExtension;
			}
		}

		/// <summary>
		/// Creates a new instance of the <see cref="T:briletia.ClientSupportedGroupsPair`2" /> class.
		/// </summary>
		/// <param name="state">The value of the first component.</param>
		/// <param name="clientSupportedGroupsExtension">The value of the <c>clientSupportedGroupsExtension</c> component.</param>
		[DebuggerHidden]
		public ClientSupportedGroupsPair(T0 state, T1 clientSupportedGroupsExtension)
		{
			_state = state;
			_clientSupportedGroupsExtension = clientSupportedGroupsExtension;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			ClientSupportedGroupsPair<T0, T1> n = value as ClientSupportedGroupsPair<T0, T1>;
			// Same reference is equal at once; a null argument or one of another type was cast to
			// null and returns false.
			if ((object)this == n)
			{
				return true;
			}
			// The extension is compared only when states match, under default comparers; two nulls
			// are equal, and reference types without an Equals override compare by reference.
			if (n != null && EqualityComparer<T0>.Default.Equals(_state, n._state))
			{
				return EqualityComparer<T1>.Default.Equals(_clientSupportedGroupsExtension, n._clientSupportedGroupsExtension);
			}
			return false;
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// A per-type seed and wrapping multiply-add combine both hashes; equal pairs always
			// hash alike, and a null part adds 0.
			return (unchecked(-640101339 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(_state)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(_clientSupportedGroupsExtension);
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// A null component is printed as empty text by string.Format rather than raising an
			// exception.
			return string.Format(null, fb.fq(12216), new object[2]
			{
				_state?.ToString(),
				_clientSupportedGroupsExtension?.ToString()
			});
		}
	}
}
