/*
 * Declares a marker attribute, a single-use module attribute holding one integer, and a factory
 * that returns a wenrl built from fixed constant values.
 */
using System;
namespace xaaom
{
  [jknuu()]
  internal sealed class jknuu : Attribute
  {
    public jknuu()
      : base()
    {
    }
  }
  [jknuu()]
  [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
  internal sealed class rxwnt : Attribute
  {
    public readonly int nmruz;
    public rxwnt(int key)
      : base()
    {
      this.nmruz = key;
    }
  }
  internal static class wcasy
  {
    public static wenrl utnpn()
    {
      return new wenrl((zsjzo)16384, "Terminal.Control", 9820, "8.0.9820", ".NET 7", (nfcgd)1);
    }
  }
}
