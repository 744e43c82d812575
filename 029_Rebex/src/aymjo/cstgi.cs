/*
 * Represents a handshake message with no body: its length is zero, its type is lfflc.zzxxn, and
 * because ehsep returns true, iiuhw.nlwlp refuses to serialize it.
 */
namespace aymjo
{
	/// <summary>
	/// ClientDisconnected
	/// </summary>
	internal class cstgi : devum
	{
		public override bool ehsep
		{
			get
			{
				base.sjedr();
				return true;
			}
		}

		public override string bynvz()
		{
			base.sjedr();
			return "ClientDisconnected";
		}

		protected override gtekp<jdgku> qnlrq(wlwpi p0)
		{
			return p0.cbqcx(this);
		}

		protected override int wvpcr()
		{
			return 0;
		}

		protected override lfflc wcugm()
		{
			return lfflc.zzxxn;
		}
	}
}
