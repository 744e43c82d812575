using System.Drawing;
using System.Security.Permissions;

namespace swhhl
{
	#region Not documented (internal)

	/// <summary>
	/// Holds only the color; nothing to release.
	/// </summary>
	internal class wvelu : qprtc
	{
		// Constructor
		public wvelu(Color color) : base(color)
		{
		}

	}

	#endregion
}
