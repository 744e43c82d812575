/*
 * Defers creating the real channel until it is first used, then forwards every member to it. The
 * factory runs at most once, and it may run inside any forwarding member, including Dispose, which
 * has to create the channel just to dispose it. uoqfs and eyxtr need the created channel to also
 * implement oktlh.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;

namespace niwbg
{
	internal class mkhwt : uajfs, dwvzn, hkdpy, jproa, System.IDisposable, ratzv, xqiyp, oktlh
	{
		private readonly System.Lazy<uajfs> realChannel;
		public mkhwt(System.Func<uajfs> realDataflowChannelCreator) {
			if(realDataflowChannelCreator is null) {
				throw new System.ArgumentNullException( nameof(realDataflowChannelCreator) );
			}

			// ExecutionAndPublication makes concurrent first callers wait for a single factory
			// run. If the factory throws, Lazy caches that exception and rethrows it on every
			// later member call.
			this.realChannel = new Lazy<uajfs>(realDataflowChannelCreator, System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);
		}

		public void Dispose() {
			// Nothing tracks whether the channel was ever created, so disposing an unused wrapper
			// runs the factory first.
			this.realChannel.Value.Dispose();
		}

		public Task DisposeAsync() {
			return this.realChannel.Value.DisposeAsync();
		}

		public Task<int> ReceiveAsync(ArraySegment<byte> data) {
			return this.realChannel.Value.ReceiveAsync(data);
		}

		public Task<int> SendAsync(ArraySegment<byte> data) {
			return this.realChannel.Value.SendAsync(data);
		}

		public Task ShutdownAsync() {
			return this.realChannel.Value.ShutdownAsync();
		}

		public Task<int> uoqfs(rlmpp p0)
		{
			// uajfs does not expose uoqfs, so the channel is cast to oktlh here. If the factory's
			// object does not implement oktlh, this throws InvalidCastException.
			return ((oktlh)realChannel.Value).uoqfs(p0);
		}

		public Task<int> eyxtr(rlmpp p0, TimeSpan p1)
		{
			return ((oktlh)realChannel.Value).eyxtr(p0, p1);
		}

		public Task hxgfg(xxgpu p0)
		{
			return this.realChannel.Value.hxgfg(p0);
		}

		public Task djuxt(omsik p0)
		{
			return this.realChannel.Value.djuxt(p0);
		}

		public Task xtxln(ulldv p0)
		{
			return this.realChannel.Value.xtxln(p0);
		}

		public Task<int> hdnpm(xiaol p0, zgxpz<rlcgp> p1, zgxpz<rlcgp> p2)
		{
			return this.realChannel.Value.hdnpm(p0, p1, p2);
		}

		public Task<int> zhuac(xiaol p0, zgxpz<rlcgp> p1, zgxpz<rlcgp> p2, bool p3)
		{
			return this.realChannel.Value.zhuac(p0, p1, p2, p3);
		}

		public Task<frvws> fpuio()
		{
			return this.realChannel.Value.fpuio();
		}

		public zgxpz<lahwh<aydjw<mapee>>> cwcel
		{
			get { return this.realChannel.Value.cwcel; }
		}

		public Task giify(zgxpz<rlcgp> p0)
		{
			return this.realChannel.Value.giify(p0);
		}
	}
}
