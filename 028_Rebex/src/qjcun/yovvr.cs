/*
 * Collects text lines and keeps a running count of each line's length plus two; the formatting
 * overloads format through mygms and then append through aoodx.
 */
using System.Collections;
using System.Collections.Generic;

namespace qjcun
{
    class yovvr : IEnumerable<string>
    {
        public int xahcs { get; private set; }

        private List<string> lines = new List<string>();

        public void aoodx(string line)
        {
            lines.Add(line);
            // For example, adding "abc" raises xahcs by 5.
            xahcs += line.Length + 2;
        }

        public void zvzzn(string format, object arg0)
        {
            aoodx(mygms.norfg(format, arg0));
        }

        public void efhnu(string format, object arg0, object arg1)
        {
            aoodx(mygms.sstqd(format, arg0, arg1));
        }

        public void hrayw(string format, object arg0, object arg1, object arg2)
        {
            aoodx(mygms.qsbjy(format, arg0, arg1, arg2));
        }

        public void kpote(string format, params object[] args)
        {
            aoodx(mygms.mllcg(format, args));
        }

        /// <summary>
        /// Resets both the lines and the count, so xahcs again matches the lines held.
        /// </summary>
        public void blkrk()
        {
            lines.Clear();
            xahcs = 0;
        }

        public IEnumerator<string> GetEnumerator()
        {
            return lines.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
