/*
 * Keeps an ordered list of strings that can be read by index or enumerated, and keeps a running
 * total in xrvvx that grows by each added string's length plus 2. The format overloads hand their
 * arguments to shyef and add the returned string through gbplo. meblg empties the list and sets
 * the total back to zero.
 */
using System.Collections;
using System.Collections.Generic;

namespace tvxml
{
	internal class ajmjn : IEnumerable<string>
	{
		private List<string> lines = new List<string>();

		public int xrvvx
		{
			get;
			private set;
		}
		public int wvjum
		{
			get
			{
				return lines.Count;
			}
		}

		public string this[int lineIndex]
		{
			get
			{
				return lines[lineIndex];
			}
		}

		public void gbplo(string line)
		{
			lines.Add(line);
			// Each line adds its length plus 2, so adding "AB" and then "C" gives 4 + 3 = 7.
			xrvvx += line.Length + 2;
		}

		public void jrhxe(string format, object arg0)
		{
			gbplo(shyef.sbrqz(format, arg0));
		}

		public void ifjiq(string format, object arg0, object arg1)
		{
			gbplo(shyef.ycwsu(format, arg0, arg1));
		}

		public void yjwsz(string format, object arg0, object arg1, object arg2)
		{
			gbplo(shyef.yfswk(format, arg0, arg1, arg2));
		}

		public void bvnjv(string format, params object[] args)
		{
			gbplo(shyef.ezmsr(format, args));
		}

		public void meblg()
		{
			lines.Clear();
			xrvvx = 0;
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
