/*
 * Wraps another directory so that fetching its item runs inside a caller-supplied impersonation
 * delegate. The delegate receives a callback and returns that callback's result. agcap is
 * forwarded directly, and scslf does nothing.
 */
using System;
using Rebex.IO;
using Rebex.Net.Servers;
using Rebex.Security.Cryptography;

namespace aymjo
{
	internal class ImpersonatingDirectory : zmfow, trddv
	{
		private readonly zmfow innerDirectory;

		private readonly Func<Func<object>, object> impersonate;

		public ImpersonatingDirectory(zmfow innerDirectory, Func<Func<object>, object> impersonateFunc)
		{
			if (innerDirectory == null)
			{
				throw new ArgumentNullException("innerDirectory");
			}
			if (impersonateFunc == null)
			{
				throw new ArgumentNullException("impersonateFunc");
			}
			this.innerDirectory = innerDirectory;
			this.impersonate = impersonateFunc;
		}

		public void agcap(bool value)
		{
			((trddv)this.innerDirectory).agcap(value);
		}

		public void scslf(godus item)
		{
		}

		public godus kspuc()
		{
			// The impersonation delegate must hand back the callback's result unchanged, because
			// it is cast back to godus here.
			return (godus)this.impersonate(new Func<object>(this.GetInnerItem));
		}

		private object GetInnerItem()
		{
			return this.innerDirectory.kspuc();
		}
	}
}
