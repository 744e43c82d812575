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

/// <summary>
/// Implicit values run Normal 0, Wide 1, Continuation 2. Normal is the zero value, so a default or
/// freshly cleared variable of this type reads as Normal.
/// </summary>
enum CellWidthKind
{
	Normal,
	Wide,
	Continuation,
}
// ReSharper restore InconsistentNaming
