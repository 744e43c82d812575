namespace ewzmf
{
	/// <summary>
	/// Provides the ability to write data to the terminal client's input stream.
	/// </summary>
	internal interface IConsoleInputWriter
	{
		/// <summary>
		/// Gets a value indicating the writer is available for writing.
		/// </summary>
		bool Available { get; }

		/// <summary>
		/// Writes the specified console input to the terminal client. This method writes data directly, without any
		/// transformations applied.
		/// </summary>
		void Write(System.Text.StringBuilder consoleInput, System.Text.StringBuilder consoleInputText);
	}
}
