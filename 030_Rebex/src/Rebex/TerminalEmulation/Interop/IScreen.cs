namespace Rebex.TerminalEmulation.Interop
{
	/// <summary>
	/// Represents an interface of terminal screen.
	/// </summary>
	public interface IScreen
	{
		/// <summary>
		/// Resizes the screen buffer.
		/// </summary>
		/// <param name="width">New width of screen buffer.</param>
		/// <param name="height">New height of screen buffer.</param>
		void Resize(int width, int height);

		/// <summary>
		/// Copies a block of text from one location to the other.
		/// </summary>
		void Copy(int sourceLeft, int sourceTop, int targetLeft, int targetTop, int width, int height);

		/// <summary>
		/// Clears the specified visual region.
		/// </summary>
		void Clear(int left, int top, int width, int height);

		/// <summary>
		/// Scrolls the console screen buffer's window vertically.
		/// </summary>
		/// <param name="rows">The number of rows by which to scroll.</param>
		void Scroll(int rows);

		/// <summary>
		/// Writes text to the screen.
		/// </summary>
		/// <param name="text">The string to be written.</param>
		void Write(int left, int top, string text);

		/// <summary>
		/// Moves the cursor to column x, row y, and sets whether it is shown.
		/// </summary>
		void SetCursorPosition(int x, int y, bool visible);

		/// <summary>
		/// Sets the current colours. The arguments are colour indexes such as those in
		/// TerminalColor.
		/// </summary>
		void SetColor(int foreground, int background);
	}
}
