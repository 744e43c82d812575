/*
 * Routes the wrapped provider's node operations to a provider chosen for each path. Most overrides
 * first call mxqfd, then turn their argument into a path and run it through the redirector until
 * the redirector reports no further change. They then ask the mount table which provider owns the
 * resulting path, and use jqnyc when redirection changed nothing or the table has no provider for
 * it. The redirector and mount table come from the wrapped provider's rozqo services when it
 * supplies them. hpynl and mktgc can swap or update the table, so later calls route with the new
 * one.
 */
using Rebex.IO.FileSystem;
using System;
using System.Collections.Generic;
using System.IO;

namespace draralor
{
	internal class MountingVfsProvider : cstck
	{
		public MountingVfsProvider(mhcfz vfsProvider) : base(vfsProvider)
		{

			// The wrapped provider must also be a rozqo, because the redirector and mount table
			// are read from it; any other provider is rejected with ArgumentException.
			var lifecycleServices = vfsProvider as rozqo;
			if (lifecycleServices == null)
			{
				throw new ArgumentException(ProviderLifecycleServicesRequiredMessage);
			}

			// A null from wecat or hekul is replaced by a new default instance, so both fields are
			// non-null once construction succeeds.
			pathRedirector = lifecycleServices.wecat() ?? new pqplq();
			mountTable = lifecycleServices.hekul() ?? new wfktx();
		}

		public override mjaeq rqbum(dxtkw p0)
		{
			mxqfd();
			return GetProviderForPath(p0).rqbum(p0);
		}

		public override TNode lovxb<TNode>(dxtkw p0)
		{
			mxqfd();
			return GetProviderForPath(p0).lovxb<TNode>(p0);
		}

		/// <summary>
		/// If redirection leaves the path unchanged, the operation stays on jqnyc. Otherwise the
		/// mount table picks the provider for the final redirected path, and jqnyc is used when
		/// the table has none for it.
		/// </summary>
		private vnyuc GetProviderForPath(dxtkw p0)
		{
			var resolvedPath = ResolvePath(p0);
			if (resolvedPath.Item2 == p0)
			{
				return jqnyc;
			}
			// Example: if redirection turns A into B, the table is asked for B's provider; a null
			// answer means jqnyc still serves B.
			return mountTable.uvnqx(resolvedPath.Item2) ?? jqnyc;
		}

		/// <summary>
		/// Each result path is fed back into tfnwa while its flag is true, and the last tuple is
		/// returned, so chained redirects A to B to C end at (false, C). The seed tuple is always
		/// overwritten by the first call.
		/// </summary>
		private Tuple<bool, dxtkw> ResolvePath(dxtkw p0)
		{
			var resolved = Tuple.Create(false, p0);
			while (true)
			{
				resolved = pathRedirector.tfnwa(resolved.Item2);
				if (!resolved.Item1)
				{
					break;
				}
			}

			return resolved;
		}

		public override bool nvocv(dxtkw p0)
		{
			mxqfd();
			return GetProviderForPath(p0).nvocv(p0);
		}

		public override bool whecn(mjaeq p0)
		{
			mxqfd();
			// Node-based operations route by the path qgkqf.rhgct derives from the node, while
			// path-based ones route by their path argument directly.
			return GetProviderForPath(qgkqf.rhgct(p0)).whecn(p0);
		}

		public override mjaeq fvsyz(mjaeq p0, mjaeq p1)
		{
			mxqfd();
			return GetProviderForPath(qgkqf.rhgct(p0)).fvsyz(p0, p1);
		}

		public override mjaeq tpbco(dxtkw p0, mjaeq p1)
		{
			return GetProviderForPath(p0).tpbco(p0, p1);
		}

		public override mjaeq ljqhx(mjaeq p0, string p1)
		{
			mxqfd();
			return GetProviderForPath(qgkqf.rhgct(p0)).ljqhx(p0, p1);
		}

		public override mjaeq xpayb(dxtkw p0, string p1)
		{
			mxqfd();
			return GetProviderForPath(p0).xpayb(p0, p1);
		}

		public override mjaeq jfksa(mjaeq p0, mjaeq p1)
		{
			mxqfd();
			// Routing here follows the second argument, not the first.
			return GetProviderForPath(qgkqf.rhgct(p1)).jfksa(p0, p1);
		}

		public override mjaeq gpujf(mjaeq p0, dxtkw p1)
		{
			mxqfd();
			return GetProviderForPath(p1).gpujf(p0, p1);
		}

		public override mjaeq dosdi(dxtkw p0, mjaeq p1)
		{
			mxqfd();
			return GetProviderForPath(qgkqf.rhgct(p1)).dosdi(p0, p1);
		}

		public override mjaeq qbcbc(mjaeq p0, mjaeq p1)
		{
			mxqfd();
			// The provider is chosen for the path keqdo builds from p1's uspbh and p0's fdaag, not
			// for p0's own path.
			return GetProviderForPath(p1.uspbh.keqdo(p0.fdaag)).qbcbc(p0, p1);
		}

		public override mjaeq vagwu(dxtkw p0, dxtkw p1)
		{
			mxqfd();
			return GetProviderForPath(p1.keqdo(p0.dsogn)).vagwu(p0, p1);
		}

		public override mjaeq rqyxv(dxtkw p0, mjaeq p1)
		{
			mxqfd();
			return GetProviderForPath(p1.uspbh.keqdo(p0.dsogn)).rqyxv(p0, p1);
		}

		public override mjaeq asukq(mjaeq p0, dxtkw p1)
		{
			mxqfd();
			// Unlike the other forwards, the node passed on is qgkqf.lyfvb(p0) rather than p0
			// itself.
			return GetProviderForPath(p1.keqdo(p0.fdaag)).asukq(qgkqf.lyfvb(p0), p1);
		}

		public override mjaeq zlays(mjaeq p0)
		{
			mxqfd();
			return GetProviderForPath(qgkqf.rhgct(p0)).zlays(p0);
		}

		public override mjaeq dvsxl(dxtkw p0)
		{
			mxqfd();
			return GetProviderForPath(p0).dvsxl(p0);
		}

		public override NodeContent wqnyg(dxtkw p0, NodeContentParameters p1)
		{
			mxqfd();
			return GetProviderForPath(p0).wqnyg(p0, p1);
		}

		public override NodeContent wmzwf(mjaeq p0, NodeContentParameters p1)
		{
			mxqfd();
			return GetProviderForPath(qgkqf.rhgct(p0)).wmzwf(p0, p1);
		}

		public override mjaeq iynxi(dxtkw p0, NodeContent p1)
		{
			mxqfd();
			return GetProviderForPath(p0).iynxi(p0, p1);
		}

		public override mjaeq qrwne(mjaeq p0, NodeContent p1)
		{
			mxqfd();
			return GetProviderForPath(qgkqf.rhgct(p0)).qrwne(p0, p1);
		}

		public override mjaeq luhmi(mjaeq p0, NodeAttributes p1)
		{
			mxqfd();
			return GetProviderForPath(qgkqf.rhgct(p0)).luhmi(p0, p1);
		}

		public override mjaeq faejy(dxtkw p0, NodeAttributes p1)
		{
			mxqfd();
			return GetProviderForPath(p0).faejy(p0, p1);
		}

		public override long aiilx(mjaeq p0)
		{
			mxqfd();
			return GetProviderForPath(qgkqf.rhgct(p0)).aiilx(p0);
		}

		public override long adzqy(dxtkw p0)
		{
			mxqfd();
			return GetProviderForPath(p0).adzqy(p0);
		}

		public override NodeAttributes otxfh(mjaeq p0)
		{
			mxqfd();
			return GetProviderForPath(qgkqf.rhgct(p0)).otxfh(p0);
		}

		public override NodeAttributes axdpc(dxtkw p0)
		{
			mxqfd();
			return GetProviderForPath(p0).axdpc(p0);
		}

		public override NodeTimeInfo myesz(mjaeq p0)
		{
			mxqfd();
			return GetProviderForPath(qgkqf.rhgct(p0)).myesz(p0);
		}

		public override NodeTimeInfo cjaqb(dxtkw p0)
		{
			mxqfd();
			return GetProviderForPath(p0).cjaqb(p0);
		}

		public override mjaeq wiqxe(mjaeq p0, NodeTimeInfo p1)
		{
			mxqfd();
			return GetProviderForPath(qgkqf.rhgct(p0)).wiqxe(p0, p1);
		}

		public override mjaeq aqbzi(dxtkw p0, NodeTimeInfo p1)
		{
			mxqfd();
			return GetProviderForPath(p0).aqbzi(p0, p1);
		}

		public override IEnumerable<TNode> mrfpq<TNode>(mjaeq p0, NodeType p1 = NodeType.Unknown)
		{
			mxqfd();
			return GetProviderForPath(qgkqf.rhgct(p0)).mrfpq<TNode>(p0, p1);
		}

		public override IEnumerable<TNode> swbfh<TNode>(dxtkw p0, NodeType p1 = NodeType.Unknown)
		{
			mxqfd();
			return GetProviderForPath(p0).swbfh<TNode>(p0, p1);
		}

		public override dxtkw hwogm(mjaeq p0)
		{
			mxqfd();
			return GetProviderForPath(qgkqf.rhgct(p0)).hwogm(p0);
		}

		public override void hpynl(bejcd p0)
		{
			mxqfd();
			// The table is replaced before base.hpynl runs, and p0 is then used by every later
			// lookup.
			mountTable = p0;

			base.hpynl(p0);
		}

		public override void mktgc(bejcd p0)
		{
			mxqfd();
			// bxjku's result replaces the field, which is why mountTable is not readonly.
			mountTable = mountTable.bxjku(p0);

			base.mktgc(p0);
		}

		public override mhcfz yevym(mhcfz p0)
		{
			mxqfd();
			// The new wrapper needs p0 to be a rozqo as well, or its constructor throws; it reads
			// its own redirector and mount table from p0 instead of sharing these.
			return new MountingVfsProvider(p0);
		}

		private const string ProviderLifecycleServicesRequiredMessage = "Expected vfs provider with IVfsProviderLifecycleServices support";

		private readonly pqplq pathRedirector;

		private bejcd mountTable;
	}
}
