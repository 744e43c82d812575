/*
 * Declares a serializable exception derived from Rebex's FileSystemException with the usual
 * constructors, and a decorator over rfdfb. The decorator passes its two providers to the base,
 * answers cwarg from a static member after calling qdqef, hands jfnbz to esyti.lbgej together with
 * itself, and reports a fixed name from ToString.
 */
using fenronix;

#pragma warning disable IDE0001

namespace fenronix {
/// <summary>
/// The attribute works with the protected serialization constructor below so that instances can be
/// rebuilt from serialized data.
/// </summary>
[System.Serializable]
internal class HybridFsException : Rebex.IO.FileSystem.FileSystemException
{
public HybridFsException ()
  : base ()
{
}

public HybridFsException (string message)
  : base (message)
{
}

public HybridFsException (string message, System.Exception innerException)
  : base (message, innerException)
{
}

/// <summary>
/// Initializes a new instance of the <see cref="HybridFsException"/> class
/// with serialized data.
/// </summary>
/// <param name="info">Serialization data.</param>
/// <param name="context">Serialization context.</param>
protected HybridFsException (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
 : base (info, context)
{
}
}
internal class HybridFsAliasPathProviderDecorator : rfdfb
{
 private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

 public HybridFsAliasPathProviderDecorator (
        mqsjb contentProvider, undgs folderProvider)
  : base (contentProvider, folderProvider)
    {}

 public override string cwarg
    {
        get
        {
            // qdqef runs on every get, before the value is read.
            qdqef();

            return ryepj.tkkmr.mqutp;
        }
    }

    /// <summary>
    /// Passing this gives esyti.lbgej the decorator instance along with both arguments.
    /// </summary>
    protected override grrup jfnbz (grrup x, agwhl y) {return esyti.lbgej (x, y, this);}
 public override string ToString() { return DecoratorName;}
}
}
