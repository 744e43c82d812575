using System;

#nullable disable
namespace sprjw;

/// <summary>
/// Font metrics base exposing two integer measures, with do-nothing disposal hooks.
/// </summary>
internal abstract class ynemc : IDisposable
{
  public abstract int pzziv { get; }

  public abstract int qjbfv { get; }

  public virtual void Dispose()
  {
  }

  public virtual void ubhob()
  {
  }
}
