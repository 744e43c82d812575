/*
 * An lhzvj over an SSH channel read stream whose overridden callbacks do no work and only return
 * lsvcx.dxpjj, so notifications from the base class have no effect here.
 */
using System.Threading.Tasks;
using Rebex.Net;

namespace ntcst
{
	internal class qlrxy : lhzvj
	{
		public qlrxy(SshChannelReadStream stream, vxeqi session) : base(stream, session)
		{
		}

		protected override void rleao(string text, int first, int second)
		{
			// do nothing
		}

		protected override ValueTask iazhs(yhbkd kind, string text)
		{
			return lsvcx.dxpjj;
		}

		protected override ValueTask ctvwc()
		{
			// do nothing
			return lsvcx.dxpjj;
		}

		protected override ValueTask jtpmw(qnbae value)
		{
			// do nothing
			return lsvcx.dxpjj;
		}

		protected override ValueTask tkdir()
		{
			return lsvcx.dxpjj;
		}
	}
}
