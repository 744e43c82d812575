/*
 * Runs a background thread that repeatedly polls the socket taken from the target and calls the
 * target's ditmd whenever the poll reports readiness. The target is held only through a weak
 * reference, so the thread does not keep it alive. The loop ends when the target is collected,
 * when ditmd returns false, or after Dispose sets the stopped flag. kxroz starts the thread, and
 * kppot gives its managed thread ID even before start.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading;

namespace przdo {
/// <summary>
/// Background thread that polls a socket and notifies its owner
/// for as long as the owner is alive.
/// </summary>
internal class atmgz : IDisposable
{
	private class Poller
	{
		internal readonly lhgvg socket;

		internal readonly WeakReference owner;

		internal readonly Thread thread;

		internal volatile bool stopped;

		public Poller(fhppj target, string name)
		{
			socket = target.qvxyp;
			owner = new WeakReference(target);
			thread = new Thread(Run);
			thread.Name = name;
			thread.IsBackground = true;
		}

		public void Start()
		{
			thread.Start();
		}

		/// <summary>
		/// Keeping this call out of Run confines the strong reference to the owner to this call's
		/// own frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool NotifyOwner()
		{
			if (!(owner.Target is fhppj target))
			{
				return false;
			}

			return target.ditmd();
		}

		private void Run()
		{
			while (!stopped)
			{
				bool ready;
				try
				{
					ready = socket.Poll(5000000, iasyd.lfphy);
				}
				catch
				{
					// A failing poll counts as ready, so the owner gets one final notification
					// before the loop stops.
					ready = true;
					stopped = true;
				}

				if (ready)
				{
					if (!NotifyOwner())
					{
						break;
					}
				}
				else if (!owner.IsAlive)
				{
					break;
				}
			}
		}
	}

	private readonly Poller poller;

	private readonly int threadId;

	public atmgz(fhppj target, string name)
	{
		poller = new Poller(target, name);
		threadId = poller.thread.ManagedThreadId;
	}

	public void kxroz()
	{
		poller.Start();
	}

	public void Dispose()
	{
		Poller current = poller;
		if (current != null)
		{
			current.stopped = true;
		}
	}

	public int kppot => threadId;
}
}
