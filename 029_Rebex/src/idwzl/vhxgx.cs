/*
 * Wraps a channel so that reads and writes always pass straight through. Dispose, fjvuz and ewzeg
 * are forwarded only while the switch's rafix is false. Otherwise disposal does nothing and the
 * two task methods return an already completed task. thmtl first tries the inner channel's own
 * lookup, then casts the inner channel directly.
 */
using System;
using Rebex.Security.Cryptography;
using idwzl;
using uasit = System.Threading.Tasks.Task;

namespace idwzl
{
	internal class vhxgx : mpfzv, rcyyr, yvszf, mxpya, IDisposable, dfofa, ylrok
	{
		private readonly mpfzv innerChannel;

		private readonly qnulh suppressCleanupSwitch;

		public mpfzv yasrs => innerChannel;

		public vhxgx(mpfzv innerChannel, qnulh suppressCleanupSwitch)
		{
			if ((object)innerChannel == null)
			{
				throw new ArgumentNullException("innerChannel");
			}
			if ((object)suppressCleanupSwitch == null)
			{
				throw new ArgumentNullException("suppressCleanupSwitch");
			}
			this.innerChannel = innerChannel;
			this.suppressCleanupSwitch = suppressCleanupSwitch;
		}

		public void Dispose()
		{
			if (!suppressCleanupSwitch.rafix)
			{
				innerChannel.Dispose();
			}
		}

		public uasit fjvuz()
		{
			if (!suppressCleanupSwitch.rafix)
			{
				return innerChannel.fjvuz();
			}
			return uasit.CompletedTask;
		}

		public System.Threading.Tasks.Task<int> sphyy(ArraySegment<byte> buffer)
		{
			return innerChannel.sphyy(buffer);
		}

		public System.Threading.Tasks.Task<int> cfgwv(ArraySegment<byte> buffer)
		{
			return innerChannel.cfgwv(buffer);
		}

		public uasit ewzeg()
		{
			if (!suppressCleanupSwitch.rafix)
			{
				return innerChannel.ewzeg();
			}
			return uasit.CompletedTask;
		}

		public TInterface thmtl<TInterface>() where TInterface : class
		{
			// A null result from the inner lookup doesn't end the search. The direct cast still
			// runs and returns null if the inner channel doesn't implement TInterface.
			if (innerChannel is ylrok lookup && lookup.thmtl<TInterface>() is TInterface result)
			{
				return result;
			}
			return innerChannel as TInterface;
		}
	}
}
