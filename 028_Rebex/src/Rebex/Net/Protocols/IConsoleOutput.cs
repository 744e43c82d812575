namespace Rebex.Net.Protocols
{
	// Interface of command line log output.
	internal interface IConsoleOutput
	{
		void Write(string format, params object[] args);

		void WriteLine(string format, params object[] args);

		void Write(object value);

		void WriteLine(object value);

		void WriteLine();
	}
}
