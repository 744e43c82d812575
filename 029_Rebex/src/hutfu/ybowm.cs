/*
 * Holds eight string arrays that are set at construction and then only read, since every property
 * setter is private. One constructor keeps the caller's arrays as given, so later changes to those
 * arrays show through here. The other takes a dcsrg and copies each of its eight arrays, so this
 * object shares no array storage with that source. Getters hand out the stored array itself, so a
 * caller can still change its elements.
 */
namespace hutfu
{
    using System.Collections.Concurrent;
    using System.Net.Sockets;
    using Rebex;
  
    public class ybowm
    {
        /// <summary>
        /// Backing fields whose numbering does not follow the constructor's parameter order: value0
        /// lands in list5 through jawkf, and value6 lands in list1 through xyfcy.
        /// </summary>
        string[] list1;
        string[] list2;
        string[] list3;
        string[] list4;
        string[] list5;
        string[] list6;
        string[] list7;
        string[] list8;

        /// <summary>
        /// Each argument is stored by reference, without copying or a null check, so any array
        /// passed here may be null afterwards.
        /// </summary>
        internal ybowm(string[] value0, string[] value1, string[] value2, string[] value3, string[] value4, string[] value5, string[] value6, string[] value7)
        {
            this.jawkf = value0;
            this.fmaad = value1;
            this.svrul = value2;
            this.ejzra = value3;
            this.udnlf = value4;
            this.xjnxo = value5;
            this.xyfcy = value6;
            this.otkoj = value7;
        }

        /// <summary>
        /// Every array on the source must be non-null, because Clone is called on it directly.
        /// Clone makes a new array holding the same string references, and that is enough for
        /// independence because strings cannot be changed.
        /// </summary>
        internal ybowm(dcsrg source)
        {
            this.xyfcy = (string[])source.jugyc.Clone();
            this.otkoj = (string[])source.aoydn.Clone();
            this.svrul = (string[])source.wnnvq.Clone();
            this.ejzra = (string[])source.nvyfr.Clone();
            this.jawkf = (string[])source.kvabj.Clone();
            this.udnlf = (string[])source.fbdws.Clone();
            this.xjnxo = (string[])source.udtvv.Clone();
            this.fmaad = (string[])source.qefqo.Clone();
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so element changes made by a caller are
        /// seen by every other holder.
        /// </summary>
        public string[] xyfcy
        {
            get
            {
                return this.list1;
            }

            private set
            {
                this.list1 = value;
            }
        }

        public string[] otkoj
        {
            get
            {
                return this.list2;
            }

            private set
            {
                this.list2 = value;
            }
        }

        public string[] svrul
        {
            get
            {
                return this.list3;
            }

            private set
            {
                this.list3 = value;
            }
        }

        public string[] ejzra
        {
            get
            {
                return this.list4;
            }

            private set
            {
                this.list4 = value;
            }
        }

        public string[] jawkf
        {
            get
            {
                return this.list5;
            }

            private set
            {
                this.list5 = value;
            }
        }

        public string[] udnlf
        {
            get
            {
                return this.list6;
            }

            private set
            {
                this.list6 = value;
            }
        }

        public string[] xjnxo
        {
            get
            {
                return this.list7;
            }

            private set
            {
                this.list7 = value;
            }
        }

        public string[] fmaad
        {
            get
            {
                return this.list8;
            }

            private set
            {
                this.list8 = value;
            }
        }
    }
}
