/*
 * Runs async actions one at a time: each entrant swaps its own completion into tail and awaits the
 * one it replaced, and uufsv and odsju wrap an action in that enter and release sequence.
 */
using System;
using System.Threading;

namespace ityul
{
	internal class cnjyr : IDisposable
	{
		private async zqpvy<cakhi<object>> EnterAsync()
		{
			disposal.tduts.koamj();
			cakhi<object> release = new cakhi<object>();
			// The atomic exchange gives two concurrent entrants different predecessors, so all
			// entrants form a single chain.
			yrpio previous = Interlocked.Exchange<yrpio>(ref tail, release.hwxtb);
			try
			{
				// A fault in the predecessor is swallowed here; only its completion matters for
				// ordering.
				await tmirz.zamqo(previous, false);
			}
			catch
			{
			}
			ThrowIfDisposed(release);
			return release;
		}

		private void ThrowIfDisposed(cakhi<object> release)
		{
			if (disposal.vmwhj)
			{
				release.chyqe();
				disposal.tduts.koamj();
			}
		}

		public async yrpio uufsv(Func<yrpio> action, Action<yrpio> completed = null)
		{
			cakhi<object> release = await tmirz.ymuij<cakhi<object>>(EnterAsync(), false);
			try
			{
				yrpio task = action();
				await tmirz.zamqo(task, false);
				if (completed != null)
				{
					completed(task);
				}
			}
			finally
			{
				// Released in finally so a throwing or faulted action still lets the next queued
				// caller proceed.
				release.jzkyq(null);
			}
		}

		public async zqpvy<T> odsju<T>(Func<zqpvy<T>> action, Action<zqpvy<T>> completed = null)
		{
			cakhi<object> release = await tmirz.ymuij<cakhi<object>>(EnterAsync(), false);
			try
			{
				zqpvy<T> task = action();
				await tmirz.ymuij<T>(task, false);
				if (completed != null)
				{
					completed(task);
				}
				return task.dotwm;
			}
			finally
			{
				release.jzkyq(null);
			}
		}

		public void Dispose()
		{
			disposal.owjsk();
		}

		private yrpio tail = prepw.petod;

		private readonly fitpf disposal = new fitpf();
	}
}
