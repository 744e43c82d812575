/*
 * Reads a wgque line by line, tracking a position that moves past each line feed.
 */
namespace swhhl
{
	internal class ytvew
	{
		private readonly wgque text;
		private int position;
		private readonly int length;

		public int brxsp
		{
			get { return position; }
			set
			{
				// length itself is allowed and means end of input.
				if (value < 0 || value > length)
					throw zpowm.qaeiq("value", value, "Offset is out of range of valid values.");
				position = value;
			}
		}

		public int qkmrf => length;
		public bool ztzla => position >= length;

		public ytvew(string data) : this(new wgque(data))
		{
		}

		public ytvew(wgque data)
		{
			text = data;
			length = data.vekui;
		}

		/// <summary>
		/// Finds the next '\n' from position, counted from the slice start, which is the same base
		/// position uses. For "ab\r\ncd", the first call finds 3, drops the CR, returns "ab" and
		/// sets position to 4. The second call finds none, returns "cd" and sets position to 6.
		/// Once at the end, every further call returns an empty slice.
		/// </summary>
		public wgque uyfxz()
		{
			// Read to end of line -offset
			int eol = mctow.kgeqi(text, '\n', position);
			if (eol < 0)
			{
				// last line (not terminated with 0x0A)
				var result = text.jcqxz(position);
				position = length;
				return result;
			}
			else
			{
				int count = eol;
				if (count > 0)
				{
					// ASCII Strip Carriage Return (CR) from EOL
					if (text[count - 1] == '\r')
						count--;
				}
				var result = text.ptpqw(position, count - position);
				position = eol + 1;
				return result;
			}
		}
	}
}
