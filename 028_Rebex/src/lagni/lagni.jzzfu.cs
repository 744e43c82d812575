namespace lagni
{
	using Rebex.Net.Servers;
	using Rebex.Net.Servers.Core;
	using System;
	using System.Threading.Tasks;

	/// <summary>
	/// Login progress: ktncn, then kcgpo to ofhyf, tgecr to sbchg and cxzui to klkfe; wrkga goes
	/// straight to klkfe from ktncn or ofhyf.
	/// </summary>
	internal class jzzfu
	{
		private xgwqm sxpso;

		private string zjtjc;

		private ServerUser wctdl;

		private Func<string, Task<bool?>> yyvkh;

		private string mitxo;

		private string czjil;

		public xgwqm ckuvb
		{
			get
			{
				return this.sxpso;
			}
			private set
			{
				this.sxpso = value;
			}
		}

		public string izkaj
		{
			get
			{
				return this.zjtjc;
			}
			private set
			{
				this.zjtjc = value;
			}
		}

		public ServerUser micht
		{
			get
			{
				return this.wctdl;
			}
			private set
			{
				this.wctdl = value;
			}
		}

		public Func<string, Task<bool?>> fcsvu
		{
			get
			{
				return this.yyvkh;
			}
			private set
			{
				this.yyvkh = value;
			}
		}

		public string yklfa
		{
			get
			{
				return this.mitxo;
			}
			private set
			{
				this.mitxo = value;
			}
		}

		public string wfowa
		{
			get
			{
				return this.czjil;
			}
			private set
			{
				this.czjil = value;
			}
		}

		public bool wtrao
		{
			get
			{
				return this.ckuvb == xgwqm.klkfe;
			}
		}

		/// <summary>
		/// Returns to ktncn and drops the user, the name and the second-step data.
		/// </summary>
		public void urckb()
		{
			this.ckuvb = xgwqm.ktncn;
			this.izkaj = null;
			this.micht = null;
			this.fcsvu = null;
			this.yklfa = null;
			this.wfowa = null;
		}

		internal void kcgpo(string p0)
		{
			if (this.ckuvb != 0)
			{
				throw new InvalidOperationException("Cannot change state to WaitingForPassword.");
			}
			this.ckuvb = xgwqm.ofhyf;
			this.izkaj = p0;
		}

		/// <summary>
		/// Allowed only from ofhyf. The user is required; the callback and both strings may be
		/// null.
		/// </summary>
		internal void tgecr(ServerUser p0, Func<string, Task<bool?>> p1, string p2, string p3)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("user");
			}
			if (this.ckuvb != xgwqm.ofhyf)
			{
				throw new InvalidOperationException("Cannot change state to WaitingForAccount.");
			}
			this.ckuvb = xgwqm.sbchg;
			this.micht = p0;
			this.fcsvu = p1;
			this.yklfa = p2;
			this.wfowa = p3;
		}

		/// <summary>
		/// Needs the user stored by tgecr; this finishes the second step.
		/// </summary>
		internal void cxzui()
		{
			if (this.ckuvb != xgwqm.sbchg || this.micht == null)
			{
				throw new InvalidOperationException("Cannot complete MFA in this state.");
			}
			this.ckuvb = xgwqm.klkfe;
		}

		internal void wrkga(ServerUser p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("user");
			}
			if (this.ckuvb != 0 && this.ckuvb != xgwqm.ofhyf)
			{
				throw new InvalidOperationException("Cannot change state to Logged.");
			}
			this.ckuvb = xgwqm.klkfe;
			this.micht = p0;
		}
	}
}
