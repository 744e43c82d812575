/*
 * Formatted and raw writes to separate output and error channels, plus flushing.
 */
namespace xaaom {
	internal interface IOutputWriter {
		void WriteLine(string format, params object[] args);
		void WriteErrorLine(string format, params object[] args);
		void Write(object value);
		void WriteError(object value);
		void Flush();
	}
}
