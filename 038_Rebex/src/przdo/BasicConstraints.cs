/*
 * Holds an authority flag and an optional non-negative path length as child xhzls objects. They
 * are filled either from constructor arguments or by rledk creating fresh children by position,
 * and xshbp writes them back as a list of one or two items.
 */
namespace przdo
{
	internal class BasicConstraints : xhzls
	{
		private fwwts isAuthority;
		private henaf pathLength;

		public bool IsAuthority
		{
			get
			{
				// With no isAuthority child, for example before any decoding, this reports false
				// rather than throwing.
				if (isAuthority == null)
				{
					return false;
				}
				return isAuthority.ybvfu();
			}
		}

		public int? PathLength
		{
			get
			{
				if (pathLength == null)
				{
					return null;
				}
				return new int?(pathLength.xdkqd());
			}
		}

		public BasicConstraints()
		{
		}

		public BasicConstraints(bool authority, int? pathLengthConstraint = null) : this()
		{
			// Only a non-null, non-negative constraint creates a pathLength child. Null leaves it
			// absent, so PathLength stays null and xshbp omits it.
			if (pathLengthConstraint != null)
			{
				if (pathLengthConstraint.Value < 0)
				{
					throw khwxb.sirmd(bg.ck(9679), pathLengthConstraint, bg.ck(20859));
				}
				pathLength = new henaf(pathLengthConstraint.Value);
			}
			isAuthority = new fwwts(authority);
		}

		void xhzls.egoam(ydwri type, bool isConstructed, int length)
		{
			fcgca.jkthr(ydwri.ghauf, type, isConstructed);
		}

		xhzls xhzls.rledk(ydwri type, bool isConstructed, int index)
		{
			// Children are handed out by position: index 0 gets a new fwwts stored in isAuthority,
			// 1 gets a new henaf stored in pathLength, and any later index returns null.
			switch (index)
			{
				case 0:
					isAuthority = new fwwts();
					return isAuthority;
				case 1:
					pathLength = new henaf();
					return pathLength;
				default:
					return null;
			}
		}

		void xhzls.qqtyr()
		{
		}

		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}

		void xhzls.xshbp(qiytt writer)
		{
			if (pathLength == null)
			{
				writer.upmga(new xhzls[]
				{
					isAuthority
				});
				return;
			}
			writer.upmga(new xhzls[]
			{
				isAuthority,
				pathLength
			});
		}
	}
}
