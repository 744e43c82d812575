/*
 * Holds one entry with a pointName (tpeaz) and optional reasons and crlIssuer (jqlpp) parts, built
 * either from URLs or by the parser. During parsing, ecuha creates the part for tags 65536 to
 * 65538 and wraps it in wmozy with index 0 to 2.
 */
namespace tzguv
{
	public class txuym : xlbgj
	{
		private tpeaz pointName;

		private jqlpp reasons;

		private jqlpp crlIssuer;

		public string mhsvl
		{
			get
			{
				if (pointName == null)
				{
					return null;
				}
				return pointName.ypmta;
			}
		}

		internal bffmj zpbgu
		{
			get
			{
				if (pointName == null)
				{
					return null;
				}
				return pointName.lpcwx;
			}
		}

		internal txuym()
		{
		}

		public txuym(string url)
			: this(url, (string[])null)
		{
		}

		public txuym(string url, params string[] additionalUrls)
		{
			pointName = new tpeaz();
			// The first URL goes through the setter, which resets the names, and later ones are
			// appended by uffez.
			pointName.ypmta = url;
			if (additionalUrls == null)
			{
				return;
			}
			foreach (string additionalUrl in additionalUrls)
			{
				pointName.uffez(additionalUrl);
			}
		}

		public string[] zziwo()
		{
			if (pointName == null)
			{
				return null;
			}
			return pointName.qpvps();
		}

		void xlbgj.nilog(xkjxt type, bool constructed, int tag)
		{
			tsujt.xjvyx(xkjxt.fcdgo, type, constructed);
		}

		xlbgj xlbgj.ecuha(xkjxt type, bool constructed, int tag)
		{
			switch (tag)
			{
				case 65536:
					pointName = new tpeaz();
					return new wmozy(pointName, 0);
				case 65537:
					reasons = new jqlpp();
					return new wmozy(reasons, 1);
				case 65538:
					crlIssuer = new jqlpp();
					return new wmozy(crlIssuer, 2);
				default:
					return null;
			}
		}

		void xlbgj.bgiyw(byte[] buffer, int offset, int count)
		{
		}

		void xlbgj.hkgcg()
		{
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			// Only pointName is written, under index 0.
			writer.bybgd(new xlbgj[] { new wmozy(pointName, 0) });
		}
	}
}
