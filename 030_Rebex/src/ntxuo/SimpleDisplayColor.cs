/*
 * Concrete display color that adds nothing to the base wrapper.
 */
using System.Drawing;

namespace ntxuo
{
	internal class SimpleDisplayColor : DisplayColor
	{
		public SimpleDisplayColor(Color color) : base(color)
		{
		}
	}
}
