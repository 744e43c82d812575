/*
 * Holds eight string arrays, filled either directly by the first constructor or from an fhiis
 * instance by the second. The second constructor clones each source array, so later element
 * changes in the source do not show here. Two properties test jesnk for one exact string each.
 */
using haytya;
using jzruk;
using nptje;
using System;
namespace ypucw {
    public class nsmzo {
        /// <summary>
        /// Stores the given arrays without copying them, so the caller's later edits to them are
        /// visible through the properties.
        /// </summary>
        internal nsmzo(string[] first, string[] second, string[] third, string[] fourth, string[] fifth, string[] sixth, string[] seventh, string[] eighth) {
            jesnk = first;
            vajpt = second;
            bimff = third;
            urkho = fourth;
            labgm = fifth;
            gzezy = sixth;
            qiflc = seventh;
            afuck = eighth;
        }
        internal nsmzo(fhiis source) {
            qiflc = (string[])source.kfyep.Clone();
            afuck = (string[])source.gxzvv.Clone();
            bimff = (string[])source.gqegv.Clone();
            urkho = (string[])source.affjt.Clone();
            jesnk = (string[])source.dtxuz.Clone();
            labgm = (string[])source.cgirr.Clone();
            gzezy = (string[])source.mdyhr.Clone();
            vajpt = (string[])source.xuzvf.Clone();
        }
        public string[] qiflc { get; private set; }
        public string[] afuck { get; private set; }
        public string[] bimff { get; private set; }
        public string[] urkho { get; private set; }
        public string[] jesnk { get; private set; }
        public string[] labgm { get; private set; }
        public string[] gzezy { get; private set; }
        public string[] vajpt { get; private set; }
        /// <summary>
        /// Array.IndexOf matches ordinal and case-sensitive, and throws ArgumentNullException if
        /// jesnk is null.
        /// </summary>
        public bool mxbuq { get { return Array.IndexOf<string>(this.jesnk, "acmecahl") >= 0; } }
        public bool szsxb { get { return Array.IndexOf<string>(this.jesnk, "openid-configuration") >= 0; } }
    }
}
