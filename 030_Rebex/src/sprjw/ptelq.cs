using System;
using System.Drawing;
using System.Security.Permissions;

#nullable disable
namespace sprjw;

/// <summary>
/// Wraps a color as a brush handle and gives it a disposal pattern that subclasses can hook into.
/// </summary>
internal abstract class ptelq : IDisposable
{
  private readonly Color color;

  public ptelq(Color color) => this.color = color;

  public Color dgyqv => this.color;

  /// <summary>
  /// Returns the packed 32-bit ARGB value of the held color.
  /// </summary>
  public int fczza() => this.color.ToArgb();

  [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
  protected virtual void gxedc(bool disposing)
  {
  }

  public void Dispose()
  {
    // Dispose runs the cleanup hook with disposing true; the finalizer calls it with false, so
    // overrides must check the flag before touching managed state.
    this.gxedc(true);
    GC.SuppressFinalize(this);
  }

  ~ptelq() => this.gxedc(false);
}
