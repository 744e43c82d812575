/*
 * Holds eight string arrays and exposes them through read-only properties. The arrays come either
 * straight from the caller or as copies taken from a wbxxu message. Two flags test whether yqcxh
 * contains particular strings.
 */
using System;

namespace krqyc
{
    public class nqysr
    {
        private string[] items1;
        private string[] items2;
        private string[] items3;
        private string[] items4;
        private string[] items5;
        private string[] items6;
        private string[] items7;
        private string[] items8;

        /// <summary>
        /// Stores the given arrays by reference without copying, so later changes the caller makes
        /// show through the properties. Parameter order differs from field order: list1 goes to
        /// yqcxh, which is backed by items5.
        /// </summary>
        internal nqysr(string[] list1, string[] list2, string[] list3, string[] list4, string[] list5, string[] list6, string[] list7, string[] list8) {
            this.yqcxh = list1;
            this.asnqv = list2;
            this.amgjo = list3;
            this.buxov = list4;
            this.qaroj = list5;
            this.hfcsr = list6;
            this.qylqy = list7;
            this.jdcea = list8;
        }

        /// <summary>
        /// Clones each array, so later edits to the message's arrays don't reach this instance. A
        /// null array in the message makes its Clone call throw.
        /// </summary>
        internal nqysr(wbxxu message) {
            this.qylqy = (string[])message.nbwda.Clone();
            this.jdcea = (string[])message.ntziu.Clone();
            this.amgjo = (string[])message.akbmb.Clone();
            this.buxov = (string[])message.agkxm.Clone();
            this.yqcxh = (string[])message.nyodl.Clone();
            this.qaroj = (string[])message.hneig.Clone();
            this.hfcsr = (string[])message.rqhal.Clone();
            this.asnqv = (string[])message.vgzks.Clone();
        }

        public string[] qylqy {
            get { return items1; }
            private set { items1 = value; }
        }

        public string[] jdcea {
            get { return items2; }
            private set { items2 = value; }
        }

        public string[] amgjo {
            get { return items3; }
            private set { items3 = value; }
        }

        public string[] buxov {
            get { return items4; }
            private set { items4 = value; }
        }

        public string[] yqcxh {
            get { return items5; }
            private set { items5 = value; }
        }

        public string[] qaroj {
            get { return items6; }
            private set { items6 = value; }
        }

        public string[] hfcsr {
            get { return items7; }
            private set { items7 = value; }
        }

        public string[] asnqv {
            get { return items8; }
            private set { items8 = value; }
        }

        /// <summary>
        /// Array.IndexOf returns -1 when the string is absent, hence the &gt;= 0 test. It throws if
        /// yqcxh is null.
        /// </summary>
        public bool gaoub {
            get {
                return System.Array.IndexOf(yqcxh, go.hd(29633)) >= 0;
            }
        }

        /// <summary>
        /// Same membership test as gaoub, against a different string from go.hd.
        /// </summary>
        public bool uihtw {
            get {
                return System.Array.IndexOf(yqcxh, go.hd(29487)) >= 0;
            }
        }
    }
}
