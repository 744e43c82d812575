/*
 * Event data that carries a string, a FileSystemItem and, through the internal constructor only,
 * an extra object. Handlers call mzwsp or lmujg to set flags that can never be cleared. Derived
 * classes read the flags through mncgt and lcmjr.
 */
using System;
using FileSystemItem = Rebex.IO.FileSystemItem;

namespace przdo
{
    public class ozczy : EventArgs
    {
        private readonly string jreka;

        private readonly FileSystemItem item;

        private bool vzbbs;

        private bool xdhyu;

        /// <summary>
        /// Stays null when the public constructor is used.
        /// </summary>
        private object gxmfm;

        public object jatke
		{
			get
			{
				return gxmfm;
			}
		}

        public string drpgh
		{
			get
			{
				return jreka;
			}
		}

        public FileSystemItem Item
		{
			get
			{
				return item;
			}
		}

        public void mzwsp()
		{
			xdhyu = true;
		}

        public void lmujg()
		{
			vzbbs = true;
		}

        protected bool mncgt
		{
			get
			{
				return xdhyu;
			}
		}

        protected bool lcmjr
		{
			get
			{
				return vzbbs;
			}
		}

		public ozczy(string p0, FileSystemItem p1)
		{
			jreka = p0;
			item = p1;
		}

		internal ozczy(string p0, FileSystemItem p1, object p2)
		{
			jreka = p0;
			item = p1;
			gxmfm = p2;
		}
	}
}
