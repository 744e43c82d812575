/*
 * Abstract drawing surface. Subclasses must supply dtenx, which takes a column, row, counts and
 * cell size and returns rectangles; sulaz, which fills an area with a color; iknwi, which draws
 * one character with a font, attributes and colors; dlcif, which makes a color; and apmwm, which
 * makes a font. The other hooks default to no-ops and zpiit to false. Dispose calls wgbsc(true)
 * and suppresses finalization, while the finalizer calls wgbsc(false).
 */
using System;
using System.Drawing;

#nullable disable
namespace sprjw;

internal abstract class ybxpf : IDisposable
{
  public abstract Rectangle[] dtenx(
    int column,
    int row,
    int columnCount,
    int rowCount,
    int cellWidth,
    int cellHeight);

  public abstract void sulaz(DisplayColor brush, int x, int y, int width, int height);

  public virtual bool zpiit => false;

  public virtual void lngpi(int width, int height)
  {
  }

  public virtual void ukzoi()
  {
  }

  public virtual void tgdjq()
  {
  }

  public virtual void ujqsb()
  {
  }

  public abstract void iknwi(
    char character,
    int x,
    int y,
    DisplayFont font,
    ofsaa attributes,
    DisplayColor foreground,
    DisplayColor background);

  public abstract DisplayColor dlcif(Color color);

  public abstract DisplayFont apmwm(yfqwy fontInfo);

  public void Dispose()
  {
    this.wgbsc(true);
    GC.SuppressFinalize(this);
  }

  ~ybxpf() => this.wgbsc(false);

  protected virtual void wgbsc(bool disposing)
  {
  }
}
