/*
 * Checks an incoming qnfas message after nller runs on it. By the error texts, ssizz must be
 * empty, and an empty lwysv list is refused when the fmhni flag of the gvbgf ajoaa message is set.
 * An empty list then leads to the aelha state and a non-empty one to huxsq.
 */
namespace przdo
{
	internal class ynmme : fgnsf
	{
		private const string ContextNotEmptyError = "CertificateMessage.CertificateRequestContext should be empty.";

		private const string CertificateRequiredError = "Client certificate is required, but Certificate.CertificateList is empty.";

		public ynmme(szwyn context, vykiv parameters, fgnsf previous)
			: base(context, parameters, previous, zmjuz.tyfra)
		{
		}

		protected override nhffi<qpxjr> vxvce(qnfas message)
		{
			return gacax.grunm<hmjdo<hrwgf, qnfas>, bttvl, qpxjr>(
				gacax.grunm<hrwgf, qnfas, hmjdo<hrwgf, qnfas>>(nller(message), t0 => CheckCertificateMessage(message), (t0, t1) => new hmjdo<hrwgf, qnfas>(t0, t1)),
				t0 => SelectNextState(message),
				(t0, t1) => new qpxjr(t1));
		}

		private nhffi<qnfas> CheckCertificateMessage(qnfas message)
		{
			if (!message.ssizz.kmqvk)
			{
				return (nhffi<qnfas>)wsiwv.bvdrb(global::gp.he(35981));
			}
			// Example: with an empty lwysv and fmhni false, the message passes this check and
			// SelectNextState chooses aelha.
			if (message.lwysv.kmqvk && this.fnghi<ajoaa>(nqscu.gvbgf).zqxrh().fmhni())
			{
				return (nhffi<qnfas>)wsiwv.bexjh(global::gp.he(35897));
			}
			return (nhffi<qnfas>)message;
		}

		private nhffi<bttvl> SelectNextState(qnfas message)
		{
			return gacax.hbxri<bttvl>(nkdmt.bohzh(this, message.lwysv.kmqvk ? zmjuz.aelha : zmjuz.huxsq, aqzep));
		}
	}
}
