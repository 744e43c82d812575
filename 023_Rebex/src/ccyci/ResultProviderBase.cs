/*
 * Abstract base whose subclasses produce an mndmi result via CreateResult.
 */
using Rebex;
using Rebex.IO.Compression;
using Rebex.Mail;
namespace ccyci
{
  abstract class ResultProviderBase : uxyyw
  {
    public abstract mndmi CreateResult();
    /// <summary>
    /// Context and settings go unchanged to the uxyyw constructor.
    /// </summary>
    public ResultProviderBase(lhaar context, rhajh settings) : base(context, settings) { }
  }
}
