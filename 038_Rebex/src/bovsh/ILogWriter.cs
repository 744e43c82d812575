/*
 * Log sink with a current Level that takes text messages or a range of a byte buffer.
 */
namespace bovsh
{
	internal interface ILogWriter
	{
		mezcn Level { get; }

		void Write(mezcn level, string category, string message);

		void WriteData(mezcn level, string category, string title, byte[] buffer, int offset, int count);
	}
}
