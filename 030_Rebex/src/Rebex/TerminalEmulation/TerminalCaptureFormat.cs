/*
 * Names the output formats for saving terminal content; Text, Ansi and Html take the values 0 to
 * 2.
 */
using System.ComponentModel;

namespace Rebex.TerminalEmulation
{
	public enum TerminalCaptureFormat : int
	{
		Text = 0,
		Ansi = 1,
		Html = 2,
		/// <summary>
		/// Bmp through Tiff take the values 20 to 24 and are hidden from editor completion by
		/// EditorBrowsable Never.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[idwzl.sbqmv(false)]
		Bmp = 20,
		[EditorBrowsable(EditorBrowsableState.Never)]
		[idwzl.sbqmv(false)]
		Jpeg = 21,
		[EditorBrowsable(EditorBrowsableState.Never)]
		[idwzl.sbqmv(false)]
		Png = 22,
		[EditorBrowsable(EditorBrowsableState.Never)]
		[idwzl.sbqmv(false)]
		Gif = 23,
		[EditorBrowsable(EditorBrowsableState.Never)]
		[idwzl.sbqmv(false)]
		Tiff = 24,
	}
}
