using System;
using System.Threading;

namespace swhhl
{
	/// <summary>
	/// Associates an <see cref="IDisposable"/> object with a custom action.
	/// </summary>
	internal class sqema : IDisposable
	{
		private gjscr disposeAction;

		public sqema(gjscr disposeAction)
		{
			if (disposeAction == null)
			{
				throw new ArgumentNullException("disposeAction");
			}

			this.disposeAction = disposeAction;
		}

		/// <summary>
		/// Performs an associated action.
		/// </summary>
		public void Dispose()
		{
			// note: disposeAction could be null in case of very unlikely race condition 
			//   => Interlocked.Exchange, null check
			gjscr action = Interlocked.Exchange(ref disposeAction, null);
			// Exchange leaves null behind, so repeated or concurrent Dispose calls run the action
			// at most once.
			if (action != null)
			{
				action();
			}
		}
	}
}
