/*
 * Abstract disposable font that reports its character cell width and height; Dispose and Refresh
 * do nothing unless overridden.
 */
using System;

#nullable disable
namespace sprjw;

internal abstract class DisplayFont : IDisposable
{
  public abstract int CellWidth { get; }

  public abstract int CellHeight { get; }

  public virtual void Dispose()
  {
  }

  public virtual void Refresh()
  {
  }
}
