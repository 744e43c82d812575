/*
 * Text output sink with formatted and plain Write and WriteLine overloads.
 */
namespace Rebex.Net.Protocols
{
	internal interface IConsoleWriter
	{
		void Write(string format, params object[] args);

		void WriteLine(string format, params object[] args);

		void Write(object value);

		void WriteLine(object value);

		void WriteLine();
	}
}
