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
/// No Flags attribute is declared, so one value holds a single named intensity. Normal is zero and
/// therefore the default, with Bold at 1 and Faint at 2.
/// </summary>
enum TextIntensity
{
	Normal,
	Bold,
	Faint,
}
// ReSharper restore InconsistentNaming
