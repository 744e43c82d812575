/*
 * Abstract base exception that keeps three values in Exception.Data under keys from fb.fq rather
 * than in fields. qrsgd falls back to bgxoe.deryd when its entry is absent or not a bgxoe, and the
 * two strings read as null in that case.
 */
using System;

namespace beldadex
{
	public abstract class jzbzk : Exception
	{
		public bgxoe qrsgd
		{
			get
			{
				object obj = base.Data[fb.fq(613)];
				if (!(obj is bgxoe))
				{
					return bgxoe.deryd;
				}
				return (bgxoe)obj;
			}
			protected set
			{
				base.Data[fb.fq(613)] = value;
			}
		}

		public string mhvnh
		{
			get
			{
				return base.Data[fb.fq(610)] as string;
			}
			protected set
			{
				base.Data[fb.fq(610)] = value;
			}
		}

		public string accmn
		{
			get
			{
				return base.Data[fb.fq(593)] as string;
			}
			protected set
			{
				base.Data[fb.fq(593)] = value;
			}
		}

		public jzbzk(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public jzbzk(string message)
			: this(message, null)
		{
		}
	}
}
