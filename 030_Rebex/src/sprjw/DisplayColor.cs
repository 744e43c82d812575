/*
 * Wraps a System.Drawing.Color as a disposable display color. Dispose runs the virtual
 * Dispose(true) and suppresses finalization, while the finalizer calls Dispose(false), so a
 * subclass releases its resources in one override.
 */
using System;
using System.Drawing;
using System.Security.Permissions;

#nullable disable
namespace sprjw;

internal abstract class DisplayColor : IDisposable
{
  private readonly Color color;

  public DisplayColor(Color color) => this.color = color;

  public Color Color => this.color;

  public int ToArgb() => this.color.ToArgb();

  [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
  protected virtual void Dispose(bool disposing)
  {
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }

  ~DisplayColor() => this.Dispose(false);
}
