// ReSharper disable InconsistentNaming
using System.Net.Sockets;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace TerminalEmulationInternals;

interface IScreenBuffer
{
	rawjg Screen { get; }
	/// <summary>
	/// The cursor can be set one axis at a time through these setters, or both at once through
	/// SetCursorPosition.
	/// </summary>
	int CursorColumn { get; set; }
	int CursorRow { get; set; }
	Rebex.TerminalEmulation.ConsoleUnderline Underline { get; set; }
	radkj Colors { get; set; }
	TextIntensity Intensity { get; set; }
	bool Blink { get; set; }
	bool Inverse { get; set; }
	tmwuv Attributes { get; set; }
	/// <summary>
	/// Columns and Rows have no setter here, so through this interface the grid size changes only
	/// via Resize.
	/// </summary>
	int Columns { get; }
	int Rows { get; }
	/// <summary>
	/// The scroll region and the left and right margins are likewise read-only through this
	/// interface, so callers can read these bounds but cannot set them directly.
	/// </summary>
	int ScrollTop { get; }
	int ScrollBottom { get; }
	int MarginLeft { get; }
	int MarginRight { get; }
	int TabWidth { get; }
	void SetCursorPosition(int column, int row);
	void Resize(int columns, int rows);
	void Write(uplrs data);
	void EraseRegion(int left, int top, int right, int bottom);
	/// <summary>
	/// The target is given only by its top-left corner, so the copied area keeps the width and
	/// height of the source rectangle.
	/// </summary>
	void CopyRegion(int sourceLeft, int sourceTop, int sourceRight, int sourceBottom, int targetLeft, int targetTop);
	void ApplyCommand(ajaqz command);
	void SetScreen(rawjg screen, bool preserveContent);
	void RaiseActionRequest(Rebex.TerminalEmulation.ActionRequestEventArgs args);
	void HandleNotification(aowpi notification);
}
// ReSharper restore InconsistentNaming
