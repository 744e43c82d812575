/*
 * Implements the ybxpf surface with every drawing, resize and lifecycle override left empty. zpiit
 * reports true, dtenx and apmwm return null, and dlcif still wraps colors in SimpleDisplayColor,
 * so callers get usable colors but no fonts or rectangles.
 */
using System.Drawing;

#nullable disable
namespace sprjw;

internal class aboxx : ybxpf
{
  public override bool zpiit => true;

  public override Rectangle[] dtenx(int column, int row, int columnCount, int rowCount, int cellWidth, int cellHeight) => null;

  public override void sulaz(DisplayColor brush, int x, int y, int width, int height)
  {
  }

  public override void iknwi(
    char character,
    int x,
    int y,
    DisplayFont font,
    ofsaa attributes,
    DisplayColor foreground,
    DisplayColor background)
  {
  }

  public override void lngpi(int width, int height)
  {
  }

  public override void ukzoi()
  {
  }

  public override void tgdjq()
  {
  }

  public override void ujqsb()
  {
  }

  public override DisplayColor dlcif(Color color) => new SimpleDisplayColor(color);

  public override DisplayFont apmwm(yfqwy fontInfo) => null;
}
