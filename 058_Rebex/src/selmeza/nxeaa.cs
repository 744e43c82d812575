/*
 * Extension methods that record logging and display state on an exception through the squyc record
 * returned by qpcta.dnxzj. Each returns the same exception, so calls can be chained before
 * throwing. Some only set flag bits. Attach also replaces the stored pcrkm message. tbdrx, pvqcm
 * and ppmrz also log through the static Serilog Log before marking the exception with ayzrh.ctbge.
 */
#nullable disable

using Serilog;
using Serilog.Core;
using System;

namespace selmeza
{
    public  static class nxeaa
    {
        public static T lcohx<T>(this T exception) where T : Exception
            => exception.Apply(data => data.fserm |= ayzrh.ctbge);

        public static Exception tbdrx(this Exception exception)
        {
            Log.Error(exception, global::ag.aw(8414), exception.Message);
            return exception.lcohx();
        }

        [MessageTemplateFormatMethod("serilogTemplateMessage")]
        public static T pvqcm<T>(this T exception, string serilogTemplateMessage, params object[] propertyValues) where T : Exception
        {
            // Logs the template without the exception object. The template and its arguments are
            // also stored as a zhjbr message, so they can be rendered again later.
            Log.Error(serilogTemplateMessage, propertyValues);
            return exception.Attach(new pcrkm(cpkia.zhjbr, serilogTemplateMessage, propertyValues), ayzrh.ctbge);
        }

        public static T ppmrz<T>(this T exception) where T : Exception
        {
            Log.Error(global::ag.aw(8414), exception.Message);
            return exception.Attach(new pcrkm(cpkia.xqmhu, exception.Message), ayzrh.ctbge);
        }

        public static T vcqev<T>(this T exception) where T : Exception
            => exception.Apply(data => data.fserm |= ayzrh.utkpk);

        public static T aetlv<T>(this T exception, string message) where T : Exception
            => exception.Attach(new pcrkm(cpkia.rtmng, message, null), ayzrh.cwvrg);

        public static T vauos<T>(this T exception, ybaqn level) where T : Exception
            => exception.Apply(data => data.wkhii = level);

        private static T Apply<T>(this T exception, Action<squyc> update) where T : Exception
        {
            var data = qpcta.dnxzj(exception, false);
            update(data);
            return exception;
        }

        private static T Attach<T>(this T exception, pcrkm message, ayzrh flags) where T : Exception
            => exception.Apply(data =>
            {
                // Flags are ORed, so bits set earlier stay set, but calim is overwritten, so only
                // the most recent attached message survives.
                data.fserm |= flags;
                data.calim = message;
            });
    }
}
