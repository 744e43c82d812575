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
/// None is the only declared member and has the value zero, so default(ReservedOption) is None.
/// Other integers can still be cast to this type.
/// </summary>
enum ReservedOption
{
	None,
}
// ReSharper restore InconsistentNaming
