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

interface ITerminalView
{
	void BeginUpdate();
	void EndUpdate();
	void OnActionRequest(Rebex.TerminalEmulation.ActionRequestEventArgs args);
	void Invalidate();
	/// <summary>
	/// Column and row are ref parameters, so the caller supplies starting values that an
	/// implementation may read and change. Style is an out parameter, so every implementation must
	/// assign it before returning.
	/// </summary>
	void GetCursor(ref int column, ref int row, bool focused, out Rebex.TerminalEmulation.CursorStyle style);
}
// ReSharper restore InconsistentNaming
