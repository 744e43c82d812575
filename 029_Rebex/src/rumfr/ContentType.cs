/*
 * Four byte-sized record-type codes, numbered 20 through 23 in a row.
 */
namespace rumfr
{
	internal enum ContentType : byte
	{
		qacql = 20, ahfti = 21, dnxzr = 22, ashnd = 23
	}
}
