/*
 * Ten independent boolean flags are stored alongside the base-class state, each exposed through a
 * plain read-write property with no validation. Equality and hashing look only at these ten flags.
 * Two instances with different base-class state or different owners therefore still compare equal
 * when every flag matches.
 */
namespace Rebex.Mail.Rtf
{
	internal class KML : Rebex.Mail.Rtf.GML
	{
		internal enum YML
		{
			C = 0,
			D = 1,
			L = 2,
			T = 3,
			Z = 4,
			U = 5,
			M = 6,
			Q = 7,
			R = 8
		}
		private bool valueLH;
		private bool valueTH;
		private bool valuePH;
		private bool valueZH;
		private bool valueUH;
		private bool valueGH;
		private bool valueMH;
		private bool valueXH;
		private bool valueQH;
		private bool valueYH;
		public bool LH
		{
			get
			{
				return valueLH;
			}
			set
			{
				valueLH = value;
			}
		}
		public bool PH
		{
			get
			{
				return valuePH;
			}
			set
			{
				valuePH = value;
			}
		}
		public bool TH
		{
			get
			{
				return valueTH;
			}
			set
			{
				valueTH = value;
			}
		}
		public bool ZH
		{
			get
			{
				return valueZH;
			}
			set
			{
				valueZH = value;
			}
		}
		public bool UH
		{
			get
			{
				return valueUH;
			}
			set
			{
				valueUH = value;
			}
		}
		public bool GH
		{
			get
			{
				return valueGH;
			}
			set
			{
				valueGH = value;
			}
		}
		public bool MH
		{
			get
			{
				return valueMH;
			}
			set
			{
				valueMH = value;
			}
		}
		public bool XH
		{
			get
			{
				return valueXH;
			}
			set
			{
				valueXH = value;
			}
		}
		public bool QH
		{
			get
			{
				return valueQH;
			}
			set
			{
				valueQH = value;
			}
		}
		public bool YH
		{
			get
			{
				return valueYH;
			}
			set
			{
				valueYH = value;
			}
		}
		/// <summary>
		/// All ten flags start false, since the constructor sets none of them.
		/// </summary>
		internal KML(Rebex.Mail.Rtf.MXL owner)
			: base(owner)
		{
		}
		/// <summary>
		/// Because it uses "as", a subclass instance can equal this one, while null or any other
		/// type gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			KML other = obj as KML;
			if (other == null)
			{
				return false;
			}
			if (LH == other.LH)
			{
				if (PH == other.PH)
				{
					if (TH == other.TH)
					{
						if (ZH == other.ZH)
						{
							if (UH == other.UH)
							{
								if (GH == other.GH)
								{
									if (MH == other.MH)
									{
										if (XH == other.XH)
										{
											if (QH == other.QH)
											{
												return YH == other.YH;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Each bool hashes to 1 or 0, so the XOR is the parity of the true flags: three flags set
		/// gives 1, two set gives 0.
		/// </summary>
		public override int GetHashCode()
		{
			bool first = LH;
			return first.GetHashCode() ^ PH.GetHashCode() ^ TH.GetHashCode() ^ ZH.GetHashCode() ^ UH.GetHashCode() ^ GH.GetHashCode() ^ MH.GetHashCode() ^ XH.GetHashCode() ^ QH.GetHashCode() ^ YH.GetHashCode();
		}
	}
}
