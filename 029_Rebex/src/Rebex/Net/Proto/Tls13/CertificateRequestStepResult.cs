/*
 * Bundles a step result with a certificate request result so both travel as one immutable value.
 * Two instances holding equal members compare equal and hash alike.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable all

namespace Rebex.Net.Proto.Tls13
{
	internal sealed class CertificateRequestStepResult<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T0 result;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T1 certificateRequestResult;

		public T0 Result => result;

		public T1 CertificateRequestResult => certificateRequestResult;

		[DebuggerHidden]
		public CertificateRequestStepResult(
			T0 result,
			T1 certificateRequestResult)
		{
			// Both fields are readonly, so these two assignments are the only place either value
			// is ever set.
			this.result = result;
			this.certificateRequestResult = certificateRequestResult;
		}

		[DebuggerHidden]
		public override bool Equals([NotNullWhen(true)] object value)
		{
			return value is CertificateRequestStepResult<T0, T1> obj
				&& EqualityComparer<T0>.Default.Equals(result, obj.result)
				&& EqualityComparer<T1>.Default.Equals(certificateRequestResult, obj.certificateRequestResult);
		}

		/// <summary>
		/// Mixes the first member's hash into a fixed seed, multiplies again and then adds the
		/// second member's hash. Swapping the two values therefore usually changes the code.
		/// </summary>
		[DebuggerHidden]
		public override int GetHashCode() => (unchecked(1095713116 * -1521134295) +
			EqualityComparer<T0>.Default.GetHashCode(result)) * -1521134295 +
			EqualityComparer<T1>.Default.GetHashCode(certificateRequestResult);

		[DebuggerHidden]
		public override string ToString() =>
			string.Format(null, "<{0}Ѭ{1}>", result, certificateRequestResult);
	}
}
