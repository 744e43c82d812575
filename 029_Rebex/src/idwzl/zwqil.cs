/*
 * Wraps a Stream behind async read, write, flush-style and close operations. Reads and writes
 * bridge the stream's Begin/End calls into tasks through FromAsync, with the dtqeb and uwejj
 * callbacks finishing each call. Every operation first calls kwxpd.mwmcd, and writes and ewzeg
 * also call kwxpd.lkqdq. Closing runs ewzeg and then releases the stream under kwxpd.pbrvg, and
 * Dispose blocks on that close.
 */
using bcxzt = Rebex.Unit;
using System;
using System.IO;
using uasit = System.Threading.Tasks.Task;

namespace idwzl {

	internal partial class zwqil : mpfzv, rcyyr, yvszf, mxpya, IDisposable, dfofa
	{
		public async System.Threading.Tasks.Task<int> sphyy(ArraySegment<byte> buffer)
		{
			kwxpd.mwmcd();
			// The count returned is whatever dtqeb gives back from the completed IAsyncResult.
			System.Threading.Tasks.Task<int> readTask = uasit.Factory.FromAsync<int>((callback, state) => vmzav.BeginRead(buffer.Array, buffer.Offset, buffer.Count, callback, state), dtqeb, null);
			return await readTask.ConfigureAwait(false);
		}

		public async System.Threading.Tasks.Task<int> cfgwv(ArraySegment<byte> buffer)
		{
			kwxpd.mwmcd();
			kwxpd.lkqdq();
			System.Threading.Tasks.Task<bcxzt> writeTask = uasit.Factory.FromAsync<bcxzt>((callback, state) => vmzav.BeginWrite(buffer.Array, buffer.Offset, buffer.Count, callback, state), uwejj, null);
			await writeTask.ConfigureAwait(false);
			// A Begin/End write either writes the whole segment or throws, so the full count is
			// reported.
			return buffer.Count;
		}

		public async uasit ewzeg()
		{
			kwxpd.mwmcd();
			kwxpd.lkqdq();
			await kwxpd.afzos().ConfigureAwait(false);
		}

		public async uasit fjvuz()
		{
			await CloseAsync().ConfigureAwait(false);
		}

		public void Dispose()
		{
			// Every await in the close chain uses ConfigureAwait(false), so its continuations do
			// not need the blocked calling context.
			this.fjvuz().GetAwaiter().GetResult();
		}

		protected virtual void hpeur(bool disposing)
		{
			// Setting vmzav to null makes a later call do nothing.
			if (disposing && this.vmzav != null)
			{
				this.vmzav.Dispose();
				this.vmzav = null;
			}
		}

		private async uasit CloseAsync()
		{
			try
			{
				// ewzeg runs before the stream is released. Any exception from either step is
				// swallowed, so closing raises nothing from here.
				await ogjhp.dkova(new Func<uasit>(ewzeg)).ConfigureAwait(false);
				await ogjhp.dkova(new Func<uasit>(ReleaseExclusiveAsync)).ConfigureAwait(false);
			}
			catch (Exception)
			{
			}
		}

		private async uasit ReleaseStreamAsync()
		{
			if (this.disposed)
			{
				await uasit.CompletedTask.ConfigureAwait(false);
			}
			this.hpeur(true);
			this.disposed = true;
		}

		private bcxzt vrolb(IAsyncResult result)
		{
			// Finishes the Begin/End write and returns Unit so that it fits the Func<IAsyncResult,
			// Unit> shape.
			this.vmzav.EndWrite(result);
			return bcxzt.Value;
		}

		private uasit ReleaseExclusiveAsync()
		{
			return this.kwxpd.pbrvg(new Func<uasit>(ReleaseAsync));
		}

		private async uasit ReleaseAsync()
		{
			await ReleaseStreamAsync().ConfigureAwait(false);
		}

		private Stream vmzav;

		private readonly nbyqf<zwqil> kwxpd;

		private readonly Func<IAsyncResult, int> dtqeb;

		private readonly Func<IAsyncResult, bcxzt> uwejj;

		private bool disposed = false;
	}
}
