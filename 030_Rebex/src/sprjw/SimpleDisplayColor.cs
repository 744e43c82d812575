/*
 * A concrete DisplayColor that only holds the color and adds no disposal work.
 */
using System.Drawing;

#nullable disable
namespace sprjw;

internal class SimpleDisplayColor(Color color) : DisplayColor(color)
{
}
