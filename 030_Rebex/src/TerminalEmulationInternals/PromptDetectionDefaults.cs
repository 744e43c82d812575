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

static class PromptDetectionDefaults
{
	/// <summary>
	/// DefaultMode and FallbackMode both cast the raw value 2 instead of naming a member, so the
	/// two constants are equal. Only AutoMode refers to a named member.
	/// </summary>
	public const Rebex.TerminalEmulation.PromptDetectionMode DefaultMode = (Rebex.TerminalEmulation.PromptDetectionMode)2;
	/// <summary>
	/// Because these are const fields, their values are copied into calling code at compile time.
	/// </summary>
	public const Rebex.TerminalEmulation.PromptDetectionMode AutoMode = Rebex.TerminalEmulation.PromptDetectionMode.Auto;
	public const Rebex.TerminalEmulation.PromptDetectionMode FallbackMode = (Rebex.TerminalEmulation.PromptDetectionMode)2;
}
// ReSharper restore InconsistentNaming
