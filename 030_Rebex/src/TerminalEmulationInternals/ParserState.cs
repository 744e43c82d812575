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
/// Ground has the value zero, so a newly created field or default(ParserState) starts in Ground.
/// The other five states follow as 1 through 5.
/// </summary>
enum ParserState
{
	Ground,
	Escape,
	ControlSequence,
	OperatingSystemCommand,
	DeviceControl,
	Ignore,
}
// ReSharper restore InconsistentNaming
