/*
 * Holds state for derived classes: an impqd switch, read through zbmgc and aerqf, that controls
 * whether SSH-DISCONNECT may still be sent, and an egcxi whose task oxqpz can be awaited and which
 * gogjn signals with djzuz.ghipp.
 */
using System.Threading.Tasks;
using static System.FormattableString;

namespace ntcst
{
	internal class lcpmo : qmull
	{
		#region States, Members

		// can SSH-DISCONNECT be sent
		public bool zbmgc => moroa.qiych;

		public Task oxqpz => tqeql.blekm;
		public bool gogjn() => tqeql.meghd(djzuz.ghipp);
		public bool aerqf() => moroa.pnfek();


		protected readonly impqd moroa = new impqd(); // SSH-DISCONNECT can be sent,control the sending
		protected readonly egcxi<djzuz> tqeql = new egcxi<djzuz>();





		public override string ToString()
		{
			return Invariant($"{base.ToString()} SendSshDisdrateRionOffSwitch On: {moroa.qiych}, SshDisconnectAlreadySent: {zbmgc}");
		}
		#endregion
	}
}
