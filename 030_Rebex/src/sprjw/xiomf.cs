using System.Drawing;

#nullable disable
namespace sprjw;

/// <summary>
/// A brush that only carries its color and has nothing to release.
/// </summary>
internal class xiomf(Color color) : ptelq(color)
{
}
