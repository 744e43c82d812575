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

interface ICellMetricsProvider
{
	/// <summary>
	/// Takes no arguments and returns a single System.Drawing.SizeF, so width and height come back
	/// as floats and the result cannot vary by cell position.
	/// </summary>
	System.Drawing.SizeF GetCellSize();
}
// ReSharper restore InconsistentNaming
