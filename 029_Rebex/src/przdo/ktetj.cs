/*
 * Builds a converter that reads the first response's vrmwv through a parser, logs the parsed
 * result and wraps it in a wsiwv. Also tests a list of responses.
 */
using System;

namespace przdo;

internal static class ktetj
{
   public static Func<nhffi<capee>, nhffi<lloyo>> nyltj(bldaj parser, wgbsj logWriter)
   {
      // Both arguments are checked here, so a null fails when nyltj is called rather than later,
      // when the returned function runs.
      if (parser == null)
      {
         throw new ArgumentNullException(gp.he(44872));
      }
      if (logWriter is null)
      {
         throw new ArgumentNullException(gp.he(37735));
      }
      return responses =>
      {
         capee response = responses.wtpci;
         lloyo result;
         // The reader is disposed as soon as parsing ends, before the result is logged.
         using (lkhtd reader = sevtm.uswwk.fnqns(response.vrmwv))
         {
            result = parser.zywkp(reader);
         }
         LogResult(logWriter, result);
         return gacax.grrat<lloyo>(new wsiwv(result, krgyz<Exception>.snfsr, true));
      };
   }

   private static void LogResult(wgbsj logWriter, lloyo result)
   {
      // The zyzch form is written only when the ioowu level passes wiwtm. The result itself is
      // passed at ayapo unconditionally.
      bool n = dulks.wiwtm(logWriter, jvmqm.ioowu);
      if (n)
      {
         dulks.hdjwl(logWriter, jvmqm.ioowu, gp.he(55376), gp.he(44893), result.zyzch());
      }
      dulks.hdjwl(logWriter, jvmqm.ayapo, gp.he(55376), gp.he(44197), result);
   }

   public static bool zcyue(nhffi<capee> responses, tbijx context)
   {
      return responses.cxkhw<bool>(item => true, response => response.sogod == pwuby.jwolq && response.bzaar == emyfj.utino);
   }
}
