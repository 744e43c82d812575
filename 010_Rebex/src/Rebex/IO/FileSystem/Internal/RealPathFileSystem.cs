/*
 * A VON file system whose Protocol calls XEE before returning the real-path value, and whose GW
 * passes each node and request, with itself, to VEM.B.
 */
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	// Real path file system
	internal class RealPathFileSystem : VON
	{
		public RealPathFileSystem(QWN provider, BMM settings) : base(provider, settings)
		{
		}

		public override string Protocol
		{
			get
			{
				XEE();
				return BQ.RealPath.WE;
			}
		}

		protected override HN GW(HN node, RN request)
		{
			return VEM.B(node, request, this);
		}
	}
}
