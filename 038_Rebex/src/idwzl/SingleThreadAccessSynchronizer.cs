/*
 * A non-blocking flag lock updated with Interlocked. It tracks no owner, so any thread may call
 * Unlock.
 */
using System;
using System.Threading;

namespace idwzl
{
	internal sealed class SingleThreadAccessSynchronizer
	{
		private const Int32
			OurLocked = 1;
		private const Int32
			OurUnlocked = 0;
		private const Int32
			OurException = -1;

		private Int32
			lockState;

		public SingleThreadAccessSynchronizer()
		{
			this.lockState = OurUnlocked;
		}
		
		public Boolean Locked
		{
			get
			{
				// The comparand and the new value are both -1, so nothing changes; the call acts
				// as an atomic read.
				var state = Interlocked.CompareExchange(ref lockState, OurException, OurException);
				return state == OurLocked;
			}
		}

		public Boolean Unlocked => !Locked;

		public Boolean TryLock()
		{
			// Only the caller that moved the state from 0 to 1 gets true; a second TryLock fails
			// until Unlock is called.
			var state = Interlocked.CompareExchange(ref lockState, OurLocked, OurUnlocked);
			return state == OurUnlocked;
		}

		public Boolean Unlock()
		{
			var state = Interlocked.CompareExchange(ref lockState, OurUnlocked, OurLocked);
			return state == OurLocked;
		}
	}
}
