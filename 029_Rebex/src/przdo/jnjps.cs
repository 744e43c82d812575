/*
 * Builds step functions that turn a parsed value or a response into a result of dkiib items tagged
 * with euinp.rhdaw, and tests a list of responses.
 */
using System;
using System.Linq;

namespace przdo;

internal static class jnjps
{
   /// <summary>
   /// The notify flag is captured once, so every call of the returned function either always or
   /// never runs context.ymvtq before wrapping a new wsiwv through gacax.grrat.
   /// </summary>
   public static Func<lloyo, euinp, tbijx, cntoc<euinp, nhffi<dkiib>>> xlwfd(bool notify)
   {
      return (lloyo result, euinp state, tbijx context) =>
      {
         wsiwv n = new wsiwv(result);
         if (notify)
         {
            context.ymvtq();
         }
         return lhfsw.ddann<nhffi<dkiib>, euinp>(euinp.rhdaw, gacax.grrat<dkiib>(n));
      };
   }

   public static Func<qpxjr, euinp, tbijx, cntoc<euinp, nhffi<dkiib>>> evhey()
   {
      return (qpxjr item, euinp state, tbijx context) =>
      {
         zdsvb target = context.lynui as zdsvb;
         mmgcp instance = target as mmgcp;
         instance.axtgt.Add(item);
         // When otgsr exceeds 1, nttjo runs and an empty enumerable goes out through gonbz. At 0
         // or 1, the instance itself is returned through hbxri.
         if (target.otgsr > 1)
         {
            target.nttjo();
            return lhfsw.gonbz<nhffi<dkiib>, euinp>(euinp.rhdaw, Enumerable.Empty<nhffi<dkiib>>());
         }
         return lhfsw.ddann<nhffi<dkiib>, euinp>(euinp.rhdaw, gacax.hbxri<dkiib>(instance));
      };
   }

   public static Func<capee, euinp, tbijx, cntoc<euinp, nhffi<dkiib>>> ztmee(bool notify)
   {
      return (capee response, euinp state, tbijx context) =>
      {
         aplef aplef = context.lynui as aplef;
         // The aplef is upcast to dkiib so that hbxri is called with the dkiib element type.
         dkiib dkiib = aplef;
         if (notify)
         {
            context.ymvtq();
         }
         return lhfsw.ddann<nhffi<dkiib>, euinp>(euinp.rhdaw, gacax.hbxri<dkiib>(dkiib));
      };
   }

   /// <summary>
   /// Without wupgt, only the first response counts: it must have sogod jwolq and bzaar voxtq. With
   /// wupgt set, ikyap.gdhgh decides.
   /// </summary>
   public static bool nusot(nhffi<capee> responses, tbijx context)
   {
      bool wupgt = responses.wupgt;
      if (!wupgt)
      {
         capee first = responses.wtpci;
         if (first.sogod != pwuby.jwolq)
         {
            return false;
         }
         return first.bzaar == emyfj.voxtq;
      }
      return responses.ikyap.gdhgh;
   }
}
