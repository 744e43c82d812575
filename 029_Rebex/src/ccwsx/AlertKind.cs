/*
 * Byte-backed alert kinds numbered 0 to 8; CloseNotify is the zero default, so an unset field
 * reads as CloseNotify.
 */
namespace ccwsx
{
	internal enum AlertKind : byte
	{
		CloseNotify = 0,
		UnexpectedRecord = 1,
		BadRecordMac = 2,
		RecordOverflow = 3,
		DecompressionFailure = 4,
		NegotiationFailure = 5,
		NoRecord = 6,
		NoRecordRetry = 7,
		NoCertificate = 8
	}
}
