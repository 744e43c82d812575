/*
 * Wraps an ECDsa in a jrsrl subclass and reports through ckkgz which curve names it can handle.
 * orgtk and yildg build a new ECDsa and mark it owned. twxyl wraps a caller's instance, passing
 * the ownership flag as given, and returns null when the instance is not an ECDsa.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace uvsbr
{
	// An ECDsa-backed ECDSA algorithm.
	internal partial class fczen
		: jrsrl
	{
		static bool curveProbed;
		static bool curveProbeResult;

		public static bool ckkgz (string p0)
		{
			if (p0 == ay.bs (589))
			{
				return true;
			}

			if (p0 == ay.bs (609))
			{
				return true;
			}

			if (p0 == ay.bs (620))
			{
				return true;
			}

			// These three names are checked with one trial ECDsa creation on the parameters from
			// exxga.xigar, and the outcome is cached in the two static fields.
			if (p0 == ay.bs (639) || p0 == ay.bs (658) || p0 == ay.bs (676))
			{
				if (fczen.curveProbed)
				{
					return fczen.curveProbeResult;
				}

				// probe once and remember the result
				var parameters = exxga.xigar ();
				try
				{
					ECDsa.Create (parameters).Dispose ();
					fczen.curveProbeResult = true;
					return true;
				}
				catch
				{
					return false;
				}
				finally
				{
					// This is set even when creation fails, so a failed probe is cached too:
					// curveProbeResult keeps its default false, and later calls return false
					// without retrying.
					fczen.curveProbed = true;
				}
			}

			return false;
		}

		public static fczen orgtk (ECCurve p0)
		{
			return new fczen(ECDsa.Create (p0), true /* owned */);
		}

		public static fczen yildg (ECParameters p0)
		{
			var algorithm = ECDsa.Create (p0);
			return new fczen (algorithm, true /* owned */);
		}

		public static fczen twxyl (AsymmetricAlgorithm p0, bool p1)
		{
			var algorithm = p0 as ECDsa;
			if (algorithm == null)
			{
				return null;
			}

			return new fczen (algorithm, p1);
		}

		private fczen (ECDsa inner, bool ownsAlgorithm)
			: base (inner, ownsAlgorithm)
		{
		}
	}
}
