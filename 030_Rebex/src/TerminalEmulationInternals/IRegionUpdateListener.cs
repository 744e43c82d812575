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

interface IRegionUpdateListener
{
	/// <summary>
	/// The region arrives as left, top, right and bottom edge coordinates rather than an origin
	/// with width and height, together with an int of flags, so implementations work out the extent
	/// from the edge pairs.
	/// </summary>
	void OnRegionChanged(int left, int top, int right, int bottom, int flags);
}
// ReSharper restore InconsistentNaming
