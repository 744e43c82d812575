/*
 * Holds one of two things: an nrjll server, or a non-empty list of names. Each constructor sets
 * only its own property, so ccsyu is true exactly when the instance was built from a list, and
 * callers can use it to tell which of oemoa and zyizk is filled.
 */
namespace grcdc
{
    using System;
    using System.Collections.Generic;
    internal class cfiph
    {
        private nrjll server;
        private bool hasNames;
        private IEnumerable<string> names;
        public nrjll oemoa
        {
            get
            {
                return server;
            }
            private set
            {
                server = value;
            }
        }
        public bool ccsyu
        {
            get
            {
                return hasNames;
            }
            private set
            {
                hasNames = value;
            }
        }
        public IEnumerable<string> zyizk
        {
            get
            {
                return names;
            }
            private set
            {
                names = value;
            }
        }
        public cfiph(nrjll source)
        {
            if (source == null)
                throw new ArgumentNullException(cf.cu(25031));
            oemoa = source;
        }
        /// <summary>
        /// The list is kept by reference, so later changes to it show through zyizk.
        /// </summary>
        public cfiph(IList<string> list)
        {
            if (list == null)
                throw new ArgumentNullException(cf.cu(25038));
            if (list.Count == 0)
                throw new ArgumentException(cf.cu(25070));
            zyizk = list;
            ccsyu = true;
        }
    }
}
