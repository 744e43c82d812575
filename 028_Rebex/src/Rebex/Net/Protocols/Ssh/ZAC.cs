/*
 * Abstract base in which GW defaults to null and HW does nothing, while subclasses supply CW and
 * QW.
 */
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh
{
	internal abstract class ZAC
	{
		public virtual string GW
		{
			get { return null; }
		}

		public abstract bool CW(FWG U, ZZC W);

		public abstract JNC QW();
		public virtual void HW() { }
	}
}
