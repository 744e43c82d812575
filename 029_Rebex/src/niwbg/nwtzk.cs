/*
 * A request of kind keezw.gbeqb built on hanci, which carries a growable list of wtsis stream ids.
 * It also acts as an xxgpu with fixed values, and as a mapee that hands itself to the channel's
 * hxgfg.
 */
using System.Threading;
using System.Collections.Generic;
using Rebex.Net;
using System.Threading.Tasks;
using Rebex;

namespace niwbg
{
	internal class nwtzk : hanci, xxgpu, mapee
	{
		private readonly System.Collections.Generic.List<wtsis> streamIds;

		public nwtzk(gaksa<byte> requestBuffer, int connectionId, long requestId, CancellationTokenSource dataFlowCts) :
			base(keezw.gbeqb, requestBuffer, connectionId, requestId, dataFlowCts)
		{
			this.streamIds = new List<wtsis>();
		}

		/// <summary>
		/// Widens the int requestId to long and passes -1 as the last base argument.
		/// </summary>
		public nwtzk(gaksa<byte> requestBuffer, yxyak<int> taskCompletionSource, int connectionId, int requestId, CancellationToken cancellationToken, CancellationTokenSource dataFlowCts) :
			base(keezw.gbeqb, requestBuffer, taskCompletionSource, connectionId, (long)requestId, cancellationToken, dataFlowCts, -1)
		{
			this.streamIds = new List<wtsis>();
		}

		/// <summary>
		/// Double dispatch: the channel's own hxgfg receives this object as an xxgpu.
		/// </summary>
		Task mapee.ealeo(uajfs p0) {
			return p0.hxgfg(this);
		}

		hanci xxgpu.pjxzb { get { return this; } }
		snheg xxgpu.fhkej { get { return snheg.yaycv; } }
		kbzmu xxgpu.kgfyv { get { return null; } }
		bool xxgpu.rdcar  { get { return false; } }
		/// <summary>
		/// These are constants: snheg.yaycv, a null kbzmu, false, and an empty buffer.
		/// </summary>
		gaksa<byte> xxgpu.qgcmo { get { return gaksa<byte>.vfdrl; } }

		public System.Collections.Generic.List<wtsis> zuaxz { get { return streamIds; } }
	}
}
