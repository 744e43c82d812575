/*
 * Output writer contract: open, write buffer ranges, flush, attach a bniog, and create child
 * writers that take the same arguments as Open.
 */
namespace fenronix
{
	internal interface IOutputWriter
	{
		void Open(eprog p0, bool p1, int p2);

		IOutputWriter CreateChild(eprog p0, bool p1, int p2);

		void Write(byte[] buffer, int offset, int count);

		void Flush();

		void Attach(bniog p0);
	}
}
