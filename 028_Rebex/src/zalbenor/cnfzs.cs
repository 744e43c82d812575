/*
 * Tracks one login's progress through a small state machine held in payur. qsbwu records the user
 * name, and then either wvpcw completes the login at once, or kazwe stores the authenticated user
 * with a second-factor verifier, prompt and detail, after which cpeos completes it. elfuw is true
 * only once payur reaches vycol. egbqy sets the state to qjdlo and clears every stored value. Each
 * transition throws InvalidOperationException when called from a state it does not accept.
 */
using System;
using System.Threading.Tasks;

namespace zalbenor
{
	internal class cnfzs
	{
		public mksqe payur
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

		public string gdatr
		{
			get
			{
				return this.userName;
			}
			private set
			{
				this.userName = value;
			}
		}

		public mbzkl ubspp
		{
			get
			{
				return this.user;
			}
			private set
			{
				this.user = value;
			}
		}

		public Func<string, Task<bool?>> dodao
		{
			get
			{
				return this.secondFactorVerifier;
			}
			private set
			{
				this.secondFactorVerifier = value;
			}
		}

		public string azwmo
		{
			get
			{
				return this.secondFactorPrompt;
			}
			private set
			{
				this.secondFactorPrompt = value;
			}
		}

		public string zuhnc
		{
			get
			{
				return this.secondFactorDetail;
			}
			private set
			{
				this.secondFactorDetail = value;
			}
		}

		public bool elfuw
		{
			get
			{
				return this.payur == mksqe.vycol;
			}
		}

		public void egbqy()
		{
			this.payur = mksqe.qjdlo;
			this.gdatr = null;
			this.ubspp = null;
			this.dodao = null;
			this.azwmo = null;
			this.zuhnc = null;
		}

		internal void qsbwu(string name)
		{
			// Only the enum's default value is accepted here, so a second call after a name has
			// been recorded throws.
			if (this.payur != default(mksqe))
			{
				throw new InvalidOperationException("Cannot change state to WaitingForPassword.");
			}
			this.payur = mksqe.lnszh;
			this.gdatr = name;
		}

		internal void kazwe(mbzkl authenticatedUser, Func<string, Task<bool?>> verifier, string prompt, string detail)
		{
			if (authenticatedUser == null)
			{
				throw new ArgumentNullException("user");
			}
			// The second-factor step can only begin after qsbwu has recorded a name.
			if (this.payur != mksqe.lnszh)
			{
				throw new InvalidOperationException("Cannot change state to WaitingForAccount.");
			}
			this.payur = mksqe.rmkku;
			this.ubspp = authenticatedUser;
			this.dodao = verifier;
			this.azwmo = prompt;
			this.zuhnc = detail;
		}

		internal void cpeos()
		{
			// Completion needs both the pending second-factor state and a stored user.
			if (this.payur != mksqe.rmkku || this.ubspp == null)
			{
				throw new InvalidOperationException("Cannot complete MFA in this state.");
			}
			this.payur = mksqe.vycol;
		}

		internal void wvpcw(mbzkl authenticatedUser)
		{
			if (authenticatedUser == null)
			{
				throw new ArgumentNullException("user");
			}
			// Login can complete directly from the default state or after qsbwu, skipping the
			// second factor. From rmkku this throws, so a pending second factor must finish
			// through cpeos.
			if (this.payur != default(mksqe) && this.payur != mksqe.lnszh)
			{
				throw new InvalidOperationException("Cannot change state to Logged.");
			}
			this.payur = mksqe.vycol;
			this.ubspp = authenticatedUser;
		}

		public cnfzs()
		{
		}

		private mksqe state;

		private string userName;

		private mbzkl user;

		private Func<string, Task<bool?>> secondFactorVerifier;

		private string secondFactorPrompt;

		private string secondFactorDetail;
	}
}
