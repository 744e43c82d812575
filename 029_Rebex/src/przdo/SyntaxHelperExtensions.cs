using System;
using _ = gp;

namespace przdo
{
	/// <summary>
	/// Provides extension methods for the TLS 1.3 processing context.
	/// </summary>
	internal static class SyntaxHelperExtensions
	{
		/// <summary>
		/// Gets the status of prefixed legacy record.
		/// </summary>
		/// <param name="this">The processing context to inspect.</param>
		/// <param name="record">The received record.</param>
		/// <returns>The status of the prefixed legacy record.</returns>
		public static TlsRecordPrefixedLegacyStatus GetPrefixedLegacyStatus(this Context @this, HelloRecord record)
		{
			// A null context throws before the settings are read, so callers get an argument error
			// rather than a null dereference.
			if (@this == null)
			{
				throw new ArgumentNullException(_.he(41470));
			}
			// Only a change cipher spec record counts, and only when middlebox compatibility mode
			// is on; every other record type reports NotPresent.
			if (!@this.Settings.MiddleboxCompatibilityMode || record.RecordType != RecordType.Velranex)
			{
				return TlsRecordPrefixedLegacyStatus.NotPresent;
			}
			return TlsRecordPrefixedLegacyStatus.ChangeCipherSpecInCompatibilityMode;
		}
	}
}
