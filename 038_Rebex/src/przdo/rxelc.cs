using System;
using System.IO;
using System.Threading.Tasks;

namespace przdo
{
	/// <summary>
	/// Base of the wrapping streams: derived classes release what they hold in rgfrx, and may do
	/// it asynchronously in ikvgc, which returns true when it has done so.
	/// </summary>
	internal abstract class rxelc : Stream
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				rgfrx();
			}
			base.Dispose(disposing);
		}

		public override async ValueTask DisposeAsync()
		{
			if (!await ikvgc().ConfigureAwait(false))
			{
				rgfrx();
			}
			GC.SuppressFinalize(this);
		}

		protected virtual void rgfrx()
		{
		}

		protected virtual Task<bool> ikvgc()
		{
			return Task.FromResult(false);
		}
	}
}
