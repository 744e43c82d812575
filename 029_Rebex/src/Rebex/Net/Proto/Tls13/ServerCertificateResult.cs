/*
 * Holds a result alongside a server certificate in one immutable pair. A caller can return both at
 * once and compare such pairs by value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable all

namespace Rebex.Net.Proto.Tls13
{
	/// <summary>
	/// Generic over both member types, so each use fixes the types, and Equals only matches
	/// instances with the same type arguments.
	/// </summary>
	internal sealed class ServerCertificateResult<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T0 result;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T1 serverCertificate;

		public T0 Result => result;

		public T1 ServerCertificate => serverCertificate;

		[DebuggerHidden]
		public ServerCertificateResult(
			T0 result,
			T1 serverCertificate)
		{
			this.result = result;
			this.serverCertificate = serverCertificate;
		}

		[DebuggerHidden]
		public override bool Equals([NotNullWhen(true)] object value)
		{
			return value is ServerCertificateResult<T0, T1> obj
				&& EqualityComparer<T0>.Default.Equals(result, obj.result)
				&& EqualityComparer<T1>.Default.Equals(serverCertificate, obj.serverCertificate);
		}

		[DebuggerHidden]
		public override int GetHashCode() => (unchecked(-1363644644 * -1521134295) +
			EqualityComparer<T0>.Default.GetHashCode(result)) * -1521134295 +
			EqualityComparer<T1>.Default.GetHashCode(serverCertificate);

		/// <summary>
		/// The output is a fixed literal with the two members inserted in order: first the result,
		/// then the certificate.
		/// </summary>
		[DebuggerHidden]
		public override string ToString() =>
			string.Format(null, "Ѫ{0}Ѫ{1}Ѫ", result, serverCertificate);
	}
}
