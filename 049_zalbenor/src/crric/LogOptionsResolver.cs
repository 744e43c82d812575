namespace crric
{
  using System;

  [Serializable]
  public class LogOptionsResolver
  {
    /// <summary>
    /// Optional web logging configuration, read only when the log type's tag is 2.
    /// </summary>
    internal Microsoft.FSharp.Core.FSharpOption<Rebex.SftpServer.Config.WebLoggingSection> webLogging;
    /// <summary>
    /// Optional log settings, read for tags 0 and 4 through a two-step lookup.
    /// </summary>
    internal Microsoft.FSharp.Core.FSharpOption<pqczv> logSettings;

    /// <summary>
    /// Chooses log options from the union tag of logType. It returns null, which F# uses for None,
    /// when a lookup finds nothing, and Some otherwise.
    /// </summary>
    internal Microsoft.FSharp.Core.FSharpOption<dcwbv> ResolveLogOptions(Rebex.DorviFen.WA.Shared.LogType logType)
    {
      switch (logType.Tag)
      {
        case 0:
        {
          // First takes a nested section from logSettings, then a string from that section.
          var matchValue = rgwcl.op_Dynamic<pqczv.enmcr, string>(rgwcl.op_Dynamic<pqczv, pqczv.enmcr>(logSettings, djxbm.mrbwq.omcdo), djxbm.qghor.niugw);

          // A missing string gives None instead of options built from an empty folder.
          if (matchValue == null)
          {
            return null;
          }
          else
          {
            var folder = matchValue.Value;

            return Microsoft.FSharp.Core.FSharpOption<dcwbv>.Some(dcwbv.npbsv(folder));
          }
        }
        case 2:
        {
          // Unlike tags 0 and 4, this is a single lookup on webLogging.
          var matchValue = rgwcl.op_Dynamic<Rebex.SftpServer.Config.WebLoggingSection, string>(webLogging, djxbm.meqjv.rplhl);

          if (matchValue == null)
          {
            return null;
          }
          else
          {
            var serverUrls = matchValue.Value;

            return Microsoft.FSharp.Core.FSharpOption<dcwbv>.Some(dcwbv.rtypy(serverUrls));
          }
        }
        case 3:
          // This case reads no configuration, so it always yields Some.
          return Microsoft.FSharp.Core.FSharpOption<dcwbv>.Some(dcwbv.tsgbd(tgstg.daebz));
        case 4:
        {
          var matchValue = rgwcl.op_Dynamic<pqczv.enmcr, string>(rgwcl.op_Dynamic<pqczv, pqczv.enmcr>(logSettings, djxbm.lelro.jqxhx), djxbm.gwccn.lzlnn);

          if (matchValue == null)
          {
            return null;
          }
          else
          {
            var serverUrls = matchValue.Value;

            return Microsoft.FSharp.Core.FSharpOption<dcwbv>.Some(dcwbv.lnrav(serverUrls));
          }
        }
        default:
          // Tag 1 and any tag not listed above end here and always yield Some.
          return Microsoft.FSharp.Core.FSharpOption<dcwbv>.Some(dcwbv.emyne(tgstg.daebz));
      }
    }
  }
}
