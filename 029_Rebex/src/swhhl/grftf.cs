/*
 * Carries one byte block with its fttpd kind, an optional state object and a flag; the constructor
 * sets all four, and only private setters can change them.
 */
using System;

namespace swhhl
{
	internal class grftf
	{
		/// <summary>
		/// Casts the segment to urpyx&lt;byte&gt; and supplies no state and a false flag.
		/// </summary>
		public grftf(ArraySegment<byte> data, fttpd kind) : this((urpyx<byte>)data, kind, vmlce<object>.dsfjo, false)
		{
		}

		public grftf(urpyx<byte> data, fttpd kind, vmlce<object> state) : this(data, kind, state, false)
		{
		}

		public grftf(urpyx<byte> data, fttpd kind, vmlce<object> state, bool flag)
		{
			this.utfoi = data;
			this.wnscl = kind;
			this.iiipb = state;
			this.cllbk = flag;
		}

		public bool cllbk
		{
			get
			{
				return this.flag;
			}
			private set
			{
				this.flag = value;
			}
		}

		public urpyx<byte> utfoi
		{
			get
			{
				return this.data;
			}
			private set
			{
				this.data = value;
			}
		}

		public fttpd wnscl
		{
			get
			{
				return this.kind;
			}
			private set
			{
				this.kind = value;
			}
		}

		public vmlce<object> iiipb
		{
			get
			{
				return this.state;
			}
			private set
			{
				this.state = value;
			}
		}

		private bool flag;

		private urpyx<byte> data;

		private fttpd kind;

		private vmlce<object> state;
	}
}
