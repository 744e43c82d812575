/*
 * Turns an optional alert into display text by passing FormatAlert and GetNoneText to vgzup, so
 * the result is either the alert's ToString or the constant None.
 */
using System;

namespace idwzl {
   internal static class ssdoq {
       public const string orccl = "None.";
       public static string qwhff(this kfstl<hmyfa> optAlert) {
           if (optAlert == (kfstl<hmyfa>)(hmyfa)null) {
               throw new ArgumentNullException("optAlert");
           }
           return optAlert.vgzup<string>(FormatAlert, GetNoneText);
       }
       private static string FormatAlert(hmyfa alert) {
           return alert.ToString();
       }
       private static string GetNoneText() {
           return orccl;
       }
  }
}
