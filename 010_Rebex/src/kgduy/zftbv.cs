/*
 * Exposes nineteen events on zftbv whose add and remove accessors update each event's delegate
 * field without taking a lock. Every accessor reads the field, builds a new invocation list with
 * Delegate.Combine or Delegate.Remove, and publishes it with Interlocked.CompareExchange. If
 * another thread changed the field between the read and the swap, the accessor retries. Each event
 * is bound to its own field, and no two events in this code share one. Subscribing and
 * unsubscribing can therefore run on several threads at once without losing a handler or bringing
 * back a removed one.
 */
using System;
using System.Threading;

namespace kgduy
{
	internal abstract partial class zftbv : szxyx, cvgfb, bcgul, azkei, IDisposable, eaqag, xhimu, fzbqd, IEquatable<zftbv>
	{
		/// <summary>
		/// jhagy is the only event whose payload pairs foclg with bool; both of its accessors work
		/// on drwva.
		/// </summary>
		public event EventHandler<ghgib<goths<foclg, bool>>> jhagy
		{
			add
			{
				// Takes a snapshot of the current list. It is null while nobody has subscribed,
				// and Delegate.Combine treats null as an empty list, so the first handler added
				// becomes the whole list.
				EventHandler<ghgib<goths<foclg, bool>>> current = this.drwva;
				EventHandler<ghgib<goths<foclg, bool>>> previous;
				do
				{
					// previous is the snapshot the new list is built from; the swap below succeeds
					// only if the field still holds this value.
					previous = current;
					// Combine never changes previous; it returns a new delegate, which is why a
					// failed swap can simply be retried. Adding the same handler twice puts it in
					// the list twice, so it is invoked twice. A null value gives back previous
					// unchanged. The cast is needed because Combine returns the base Delegate
					// type.
					EventHandler<ghgib<goths<foclg, bool>>> updated = (EventHandler<ghgib<goths<foclg, bool>>>)Delegate.Combine(previous, value);
					// CompareExchange writes updated only if drwva still holds previous, and in
					// every case it returns what the field held. Example: two threads add A and B
					// to an empty field. Both read null. The first swaps in A, gets null back and
					// stops. The second gets A back, loops with previous = A, builds A+B and swaps
					// that in.
					current = Interlocked.CompareExchange(ref this.drwva, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				// Removal follows the same read, rebuild and swap pattern as add, so a concurrent
				// add is never overwritten by a stale list.
				EventHandler<ghgib<goths<foclg, bool>>> current = this.drwva;
				EventHandler<ghgib<goths<foclg, bool>>> previous;
				do
				{
					previous = current;
					// Remove takes out the last occurrence of value's invocation list. If value is
					// null or not subscribed, the list comes back unchanged and the swap rewrites
					// the same value. Removing the only handler yields null, which returns the
					// field to its unsubscribed state. Example: with A+B+A, removing A leaves A+B.
					EventHandler<ghgib<goths<foclg, bool>>> updated = (EventHandler<ghgib<goths<foclg, bool>>>)Delegate.Remove(previous, value);
					// If this thread lost a race with a concurrent add or remove, the return value
					// differs from previous. The loop then rebuilds the removal from the newer
					// list, so the other thread's change is kept.
					current = Interlocked.CompareExchange(ref this.drwva, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// apqmv, vhvjv and kbbdw all carry gxxop&lt;foclg&gt; but keep separate lists in yozje,
		/// mnric and sqktg. A handler must be added to each event it should hear.
		/// </summary>
		public event EventHandler<gxxop<foclg>> apqmv
		{
			add
			{
				EventHandler<gxxop<foclg>> current = this.yozje;
				EventHandler<gxxop<foclg>> previous;
				do
				{
					// On a retry, current already holds the value the failed CompareExchange
					// reported. The next pass therefore starts from the freshest list without
					// reading the field again.
					previous = current;
					EventHandler<gxxop<foclg>> updated = (EventHandler<gxxop<foclg>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.yozje, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<gxxop<foclg>> current = this.yozje;
				EventHandler<gxxop<foclg>> previous;
				do
				{
					previous = current;
					EventHandler<gxxop<foclg>> updated = (EventHandler<gxxop<foclg>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.yozje, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// qfigi stores its handlers in zhuqt. yzzqd, jjsej and zlwwg have the same
		/// ghgib&lt;foclg&gt; type, but each uses its own field. Swapping field names between these
		/// accessors would compile and quietly move handlers to another event.
		/// </summary>
		public event EventHandler<ghgib<foclg>> qfigi
		{
			add
			{
				EventHandler<ghgib<foclg>> current = this.zhuqt;
				EventHandler<ghgib<foclg>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<foclg>> updated = (EventHandler<ghgib<foclg>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.zhuqt, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<ghgib<foclg>> current = this.zhuqt;
				EventHandler<ghgib<foclg>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<foclg>> updated = (EventHandler<ghgib<foclg>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.zhuqt, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// Both yzzqd accessors target zsbhq. A change to one accessor's field must be made in the
		/// other too, or removal would search a list the handler was never added to.
		/// </summary>
		public event EventHandler<ghgib<foclg>> yzzqd
		{
			add
			{
				EventHandler<ghgib<foclg>> current = this.zsbhq;
				EventHandler<ghgib<foclg>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<foclg>> updated = (EventHandler<ghgib<foclg>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.zsbhq, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<ghgib<foclg>> current = this.zsbhq;
				EventHandler<ghgib<foclg>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<foclg>> updated = (EventHandler<ghgib<foclg>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.zsbhq, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// nvlei and kllsb are the only events whose pairs carry a string, wrapped in gxxop and
		/// ghgib respectively. Their lists live in jaszh and ahzoq.
		/// </summary>
		public event EventHandler<gxxop<goths<string, foclg>>> nvlei
		{
			add
			{
				EventHandler<gxxop<goths<string, foclg>>> current = this.jaszh;
				EventHandler<gxxop<goths<string, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<gxxop<goths<string, foclg>>> updated = (EventHandler<gxxop<goths<string, foclg>>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.jaszh, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<gxxop<goths<string, foclg>>> current = this.jaszh;
				EventHandler<gxxop<goths<string, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<gxxop<goths<string, foclg>>> updated = (EventHandler<gxxop<goths<string, foclg>>>)Delegate.Remove(previous, value);
					// The loop has no retry limit. A failed swap means another thread's swap
					// succeeded, so under contention some thread always makes progress, and each
					// loop ends on the first pass that meets no concurrent change.
					current = Interlocked.CompareExchange(ref this.jaszh, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// kllsb keeps its list in ahzoq, separate from nvlei's jaszh despite the similar payload.
		/// </summary>
		public event EventHandler<ghgib<goths<string, foclg>>> kllsb
		{
			add
			{
				EventHandler<ghgib<goths<string, foclg>>> current = this.ahzoq;
				EventHandler<ghgib<goths<string, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<goths<string, foclg>>> updated = (EventHandler<ghgib<goths<string, foclg>>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.ahzoq, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<ghgib<goths<string, foclg>>> current = this.ahzoq;
				EventHandler<ghgib<goths<string, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<goths<string, foclg>>> updated = (EventHandler<ghgib<goths<string, foclg>>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.ahzoq, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// mjcbx is one of four events with a ghgib&lt;goths&lt;foclg, foclg&gt;&gt; payload,
		/// alongside odxkj, repuk and drflr; it keeps its list in ybqbh.
		/// </summary>
		public event EventHandler<ghgib<goths<foclg, foclg>>> mjcbx
		{
			add
			{
				EventHandler<ghgib<goths<foclg, foclg>>> current = this.ybqbh;
				EventHandler<ghgib<goths<foclg, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<goths<foclg, foclg>>> updated = (EventHandler<ghgib<goths<foclg, foclg>>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.ybqbh, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<ghgib<goths<foclg, foclg>>> current = this.ybqbh;
				EventHandler<ghgib<goths<foclg, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<goths<foclg, foclg>>> updated = (EventHandler<ghgib<goths<foclg, foclg>>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.ybqbh, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// vhvjv keeps its list in mnric.
		/// </summary>
		public event EventHandler<gxxop<foclg>> vhvjv
		{
			add
			{
				EventHandler<gxxop<foclg>> current = this.mnric;
				EventHandler<gxxop<foclg>> previous;
				do
				{
					previous = current;
					EventHandler<gxxop<foclg>> updated = (EventHandler<gxxop<foclg>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.mnric, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<gxxop<foclg>> current = this.mnric;
				EventHandler<gxxop<foclg>> previous;
				do
				{
					previous = current;
					EventHandler<gxxop<foclg>> updated = (EventHandler<gxxop<foclg>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.mnric, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// skdfs and rajko share the payload type ghgib&lt;goths&lt;foclg, knssf&gt;&gt; but not
		/// storage: they use wpzbd and bhrpv respectively.
		/// </summary>
		public event EventHandler<ghgib<goths<foclg, knssf>>> skdfs
		{
			add
			{
				EventHandler<ghgib<goths<foclg, knssf>>> current = this.wpzbd;
				EventHandler<ghgib<goths<foclg, knssf>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<goths<foclg, knssf>>> updated = (EventHandler<ghgib<goths<foclg, knssf>>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.wpzbd, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<ghgib<goths<foclg, knssf>>> current = this.wpzbd;
				EventHandler<ghgib<goths<foclg, knssf>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<goths<foclg, knssf>>> updated = (EventHandler<ghgib<goths<foclg, knssf>>>)Delegate.Remove(previous, value);
					// The swap replaces one reference atomically. A thread that reads wpzbd while
					// this runs sees either the old list or the new one, never a partly built
					// list.
					current = Interlocked.CompareExchange(ref this.wpzbd, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// rajko keeps its list in bhrpv. A handler subscribed to skdfs is not in this list.
		/// </summary>
		public event EventHandler<ghgib<goths<foclg, knssf>>> rajko
		{
			add
			{
				EventHandler<ghgib<goths<foclg, knssf>>> current = this.bhrpv;
				EventHandler<ghgib<goths<foclg, knssf>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<goths<foclg, knssf>>> updated = (EventHandler<ghgib<goths<foclg, knssf>>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.bhrpv, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<ghgib<goths<foclg, knssf>>> current = this.bhrpv;
				EventHandler<ghgib<goths<foclg, knssf>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<goths<foclg, knssf>>> updated = (EventHandler<ghgib<goths<foclg, knssf>>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.bhrpv, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// fczjx keeps its list in kshjv; hdgin has the same gxxop&lt;goths&lt;foclg, foclg&gt;&gt;
		/// type but uses xrsjg.
		/// </summary>
		public event EventHandler<gxxop<goths<foclg, foclg>>> fczjx
		{
			add
			{
				EventHandler<gxxop<goths<foclg, foclg>>> current = this.kshjv;
				EventHandler<gxxop<goths<foclg, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<gxxop<goths<foclg, foclg>>> updated = (EventHandler<gxxop<goths<foclg, foclg>>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.kshjv, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<gxxop<goths<foclg, foclg>>> current = this.kshjv;
				EventHandler<gxxop<goths<foclg, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<gxxop<goths<foclg, foclg>>> updated = (EventHandler<gxxop<goths<foclg, foclg>>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.kshjv, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// owvyn is the only event whose payload is a qmnxf of knssf and two foclg values; its
		/// handlers live in cyxoa.
		/// </summary>
		public event EventHandler<ghgib<qmnxf<knssf, foclg, foclg>>> owvyn
		{
			add
			{
				EventHandler<ghgib<qmnxf<knssf, foclg, foclg>>> current = this.cyxoa;
				EventHandler<ghgib<qmnxf<knssf, foclg, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<qmnxf<knssf, foclg, foclg>>> updated = (EventHandler<ghgib<qmnxf<knssf, foclg, foclg>>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.cyxoa, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<ghgib<qmnxf<knssf, foclg, foclg>>> current = this.cyxoa;
				EventHandler<ghgib<qmnxf<knssf, foclg, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<qmnxf<knssf, foclg, foclg>>> updated = (EventHandler<ghgib<qmnxf<knssf, foclg, foclg>>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.cyxoa, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// odxkj keeps its list in qolsg.
		/// </summary>
		public event EventHandler<ghgib<goths<foclg, foclg>>> odxkj
		{
			add
			{
				EventHandler<ghgib<goths<foclg, foclg>>> current = this.qolsg;
				EventHandler<ghgib<goths<foclg, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<goths<foclg, foclg>>> updated = (EventHandler<ghgib<goths<foclg, foclg>>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.qolsg, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<ghgib<goths<foclg, foclg>>> current = this.qolsg;
				EventHandler<ghgib<goths<foclg, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<goths<foclg, foclg>>> updated = (EventHandler<ghgib<goths<foclg, foclg>>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.qolsg, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// hdgin keeps its list in xrsjg.
		/// </summary>
		public event EventHandler<gxxop<goths<foclg, foclg>>> hdgin
		{
			add
			{
				EventHandler<gxxop<goths<foclg, foclg>>> current = this.xrsjg;
				EventHandler<gxxop<goths<foclg, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<gxxop<goths<foclg, foclg>>> updated = (EventHandler<gxxop<goths<foclg, foclg>>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.xrsjg, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<gxxop<goths<foclg, foclg>>> current = this.xrsjg;
				EventHandler<gxxop<goths<foclg, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<gxxop<goths<foclg, foclg>>> updated = (EventHandler<gxxop<goths<foclg, foclg>>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.xrsjg, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// repuk keeps its list in matet.
		/// </summary>
		public event EventHandler<ghgib<goths<foclg, foclg>>> repuk
		{
			add
			{
				EventHandler<ghgib<goths<foclg, foclg>>> current = this.matet;
				EventHandler<ghgib<goths<foclg, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<goths<foclg, foclg>>> updated = (EventHandler<ghgib<goths<foclg, foclg>>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.matet, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<ghgib<goths<foclg, foclg>>> current = this.matet;
				EventHandler<ghgib<goths<foclg, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<goths<foclg, foclg>>> updated = (EventHandler<ghgib<goths<foclg, foclg>>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.matet, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// drflr keeps its list in ubqvf. Apart from the field, its accessors match every other
		/// pair in this class.
		/// </summary>
		public event EventHandler<ghgib<goths<foclg, foclg>>> drflr
		{
			add
			{
				EventHandler<ghgib<goths<foclg, foclg>>> current = this.ubqvf;
				EventHandler<ghgib<goths<foclg, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<goths<foclg, foclg>>> updated = (EventHandler<ghgib<goths<foclg, foclg>>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.ubqvf, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<ghgib<goths<foclg, foclg>>> current = this.ubqvf;
				EventHandler<ghgib<goths<foclg, foclg>>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<goths<foclg, foclg>>> updated = (EventHandler<ghgib<goths<foclg, foclg>>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.ubqvf, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// kbbdw keeps its list in sqktg.
		/// </summary>
		public event EventHandler<gxxop<foclg>> kbbdw
		{
			add
			{
				EventHandler<gxxop<foclg>> current = this.sqktg;
				EventHandler<gxxop<foclg>> previous;
				do
				{
					previous = current;
					EventHandler<gxxop<foclg>> updated = (EventHandler<gxxop<foclg>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.sqktg, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<gxxop<foclg>> current = this.sqktg;
				EventHandler<gxxop<foclg>> previous;
				do
				{
					previous = current;
					EventHandler<gxxop<foclg>> updated = (EventHandler<gxxop<foclg>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.sqktg, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// jjsej keeps its list in fuhfe.
		/// </summary>
		public event EventHandler<ghgib<foclg>> jjsej
		{
			add
			{
				EventHandler<ghgib<foclg>> current = this.fuhfe;
				EventHandler<ghgib<foclg>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<foclg>> updated = (EventHandler<ghgib<foclg>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.fuhfe, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<ghgib<foclg>> current = this.fuhfe;
				EventHandler<ghgib<foclg>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<foclg>> updated = (EventHandler<ghgib<foclg>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.fuhfe, updated, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// zlwwg keeps its list in nqdhm.
		/// </summary>
		public event EventHandler<ghgib<foclg>> zlwwg
		{
			add
			{
				EventHandler<ghgib<foclg>> current = this.nqdhm;
				EventHandler<ghgib<foclg>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<foclg>> updated = (EventHandler<ghgib<foclg>>)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.nqdhm, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<ghgib<foclg>> current = this.nqdhm;
				EventHandler<ghgib<foclg>> previous;
				do
				{
					previous = current;
					EventHandler<ghgib<foclg>> updated = (EventHandler<ghgib<foclg>>)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.nqdhm, updated, previous);
				}
				while (current != previous);
			}
		}
	}
}
