/*
 * Shared qyomi strategy, reachable only through teuke, whose wvfoe rejects a null item and selects
 * exactly what was offered.
 */
using System;

namespace tvxml
{
    internal class qelax : qyomi
    {
        private qelax()
        {
        }
        void qyomi.wvfoe(cgbfj info)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            info.zfjzh = info.auxzo;
        }
        public static readonly qelax teuke = new qelax();
    }
}
