/*
 * DisplayColor subclass that stores the given Color and holds nothing extra to release.
 */
using System.Drawing;
using System.Security.Permissions;

namespace swhhl
{
	#region Not documented (internal)

	internal class SimpleDisplayColor : DisplayColor
	{
		// Constructor
		public SimpleDisplayColor(Color color) : base(color)
		{
		}

	}

	#endregion
}
