/*
 * Extension helpers that gate logging on a threshold. Each one compares the logger's sdkhx level
 * with the requested level. Only when the level passes does it build the message or extract the
 * data and pass it to nlbcj or htcce, so filtered messages cost no formatting. The three
 * predicates expose the same comparison for callers that test before doing their own work.
 */
using System;
using przdo;

namespace przdo
{
    internal static class dulks
    {
        public static bool wiwtm(this wgbsj logger, jvmqm level)
        {
            return logger.sdkhx <= level;
        }

        /// <summary>
        /// Delegates to wiwtm, so the same sdkhx comparison applies.
        /// </summary>
        public static bool taiqb(this deuhv logger, jvmqm level)
        {
            return logger.wiwtm(level);
        }

        public static bool fygtf(this lppqo logger, jvmqm level)
        {
            return logger.sdkhx <= level;
        }

        public static void hdjwl(this wgbsj logger, jvmqm level, string area, string format, object arg0)
        {
            if (logger.sdkhx <= level)
            {
                string arg = roihn.ihwnc(format, arg0);
                logger.nlbcj(level, area, arg);
            }
        }

        public static void fsulu(this wgbsj logger, jvmqm level, string area, string format, object arg0, object arg1)
        {
            if (logger.sdkhx <= level)
            {
                string arg = roihn.ozcij(format, arg0, arg1);
                logger.nlbcj(level, area, arg);
            }
        }

        public static void jwawn(this wgbsj logger, jvmqm level, string area, string format, params object[] args)
        {
            if (logger.sdkhx <= level)
            {
                string arg = roihn.vqpak(format, args);
                logger.nlbcj(level, area, arg);
            }
        }

        /// <summary>
        /// messageFactory is invoked only when the level passes; for a filtered message the
        /// delegate never runs.
        /// </summary>
        public static void dcqim(this wgbsj logger, jvmqm level, string area, Func<string> messageFactory)
        {
            if (logger.sdkhx <= level)
            {
                string arg = messageFactory();
                logger.nlbcj(level, area, arg);
            }
        }

        public static void ncfjh(this wgbsj logger, jvmqm level, string area, string message, grzng<byte> data)
        {
            if (logger.sdkhx <= level)
            {
                // The segment's rnckr, bakor and jccfr go into the buffer, offset and count
                // positions of htcce.
                logger.htcce(level, area, message, data.rnckr, data.bakor, data.jccfr);
            }
        }

        public static void dxllx(this wgbsj logger, jvmqm level, string area, string message, Exception error)
        {
            if (logger.sdkhx <= level)
            {
                // Message and exception are combined through the fixed format from bg.ck(20924)
                // into a single text entry.
                string arg = roihn.ozcij(bg.ck(20924), message, error);
                logger.nlbcj(level, area, arg);
            }
        }
    }
}
