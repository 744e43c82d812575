/*
 * Extends fjinj with disposal and with writing a byte range given by a start index and a count.
 */
namespace orajx
{
	internal interface IRawWriter : fjinj, System.IDisposable
	{
		void WriteRaw(byte[] buffer, int index, int count);
	}
}
