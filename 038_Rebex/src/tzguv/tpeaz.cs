/*
 * Holds one of two alternatives, a zjfkv full name or a jqlpp relative name, and forwards parser
 * callbacks to whichever one nilog picked. nilog must come first, since ecuha, bgiyw and hkgcg all
 * go through current. When written, a full name is preferred over a relative one.
 */
using System;

namespace tzguv
{
	internal class tpeaz : xlbgj
	{
		private zjfkv fullName;

		private jqlpp relativeName;

		private xlbgj current;

		public string ypmta
		{
			get
			{
				if (fullName == null)
				{
					return null;
				}
				string[] names = fullName.dwzkd(gnajw.iqmds);
				if (names.Length == 0)
				{
					return null;
				}
				return names[0];
			}
			set
			{
				// Assigning replaces any earlier names with this single entry.
				relativeName = null;
				fullName = new zjfkv();
				fullName.uaykn(value, gnajw.iqmds);
			}
		}

		internal bffmj lpcwx
		{
			get
			{
				if (fullName == null)
				{
					return null;
				}
				bffmj[] names = fullName.hpucr();
				if (names.Length == 0)
				{
					return null;
				}
				return names[0];
			}
		}

		public void uffez(string url)
		{
			// Clears the relative name and appends to the full name, creating it if needed.
			relativeName = null;
			if (fullName == null)
			{
				fullName = new zjfkv();
			}
			fullName.uaykn(url, gnajw.iqmds);
		}

		public string[] qpvps()
		{
			if (fullName == null)
			{
				return null;
			}
			return fullName.dwzkd(gnajw.iqmds);
		}

		void xlbgj.nilog(xkjxt type, bool constructed, int tag)
		{
			tsujt.xjvyx(xkjxt.rxdxi, type, constructed);
			switch (tag)
			{
				// Tag 65536 selects the full name and 65537 the relative one; the type is
				// rewritten before forwarding, and any other tag throws.
				case 65536:
					fullName = new zjfkv();
					current = fullName;
					type = xkjxt.fcdgo;
					break;
				case 65537:
					relativeName = new jqlpp();
					current = relativeName;
					type = xkjxt.thsgm;
					break;
				default:
					throw new Exception();
			}
			current.nilog(type, constructed, tag);
		}

		xlbgj xlbgj.ecuha(xkjxt type, bool constructed, int tag)
		{
			return current.ecuha(type, constructed, tag);
		}

		void xlbgj.bgiyw(byte[] buffer, int offset, int count)
		{
			current.bgiyw(buffer, offset, count);
		}

		void xlbgj.hkgcg()
		{
			current.hkgcg();
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			if (fullName != null)
			{
				writer.qipas(0, fullName);
				return;
			}
			writer.qipas(1, relativeName);
		}
	}
}
