/*
 * Declares events on aebeg, each with hand-written add and remove accessors that update their own
 * delegate field without taking a lock. Every accessor follows the same compare-and-swap loop. It
 * reads the field, builds a new invocation list with MulticastDelegate.Combine or Remove, and
 * publishes that list with Interlocked.CompareExchange only if the field still holds the value it
 * read. Otherwise it retries from the newer value. Concurrent subscribers therefore never
 * overwrite each other's changes. Each event's arguments are wrapped in either hndlh or fwdma,
 * carrying a ghsrh alone or a tuple of ghsrh with node content, attributes, time info, a string,
 * or a string and an object.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;

using Rebex.IO.FileSystem;

namespace aymjo
{
	internal abstract partial class aebeg : cuxuu, IDisposable, cukxo, ejbpv, cjebi, tyaqu, royzz, IEquatable<aebeg>, waxvl
	{
		/// <summary>
		/// Backed by ofcrc, which holds the combined invocation list and is null while nobody is
		/// subscribed.
		/// </summary>
		public event EventHandler<hndlh<ghsrh>> pntdm
		{
			add
			{
				// audit holds the latest value seen in the field; supplied holds the snapshot that
				// the new list was built from and that CompareExchange must find in the field.
				EventHandler<hndlh<ghsrh>> audit, supplied;

				// Reads the field once before the loop, so the first attempt usually succeeds
				// without contention.
				audit = this.ofcrc;
				do
				{
					// The assignment supplied = audit runs as an argument, before CompareExchange
					// executes, so the comparand is exactly the list that was combined.
					// CompareExchange returns what the field held. If thread A read H1 while
					// thread B stored H1+H2, A's swap finds H1+H2, not H1, and leaves the field
					// unchanged. It returns H1+H2, and the loop rebuilds as H1+H2+H3 from that
					// value.
					audit = Interlocked.CompareExchange(ref this.ofcrc,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<hndlh<ghsrh>>, supplied);
				}
				while (audit != supplied);
			}
			// Uses the same retry loop as add, but it shrinks the list instead of extending it.
			remove
			{
				EventHandler<hndlh<ghsrh>> audit, supplied;

				audit = this.ofcrc;
				do
				{
					// Remove drops the last occurrence of value's invocation list. If value was
					// never added, the result is the same delegate, so the swap succeeds on the
					// first pass without changing anything. If it was the only handler, the result
					// is null and the field returns to its empty state.
					audit = Interlocked.CompareExchange(ref this.ofcrc,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<hndlh<ghsrh>>, supplied);
				}
				while (audit != supplied);
			}
		}

		/// <summary>
		/// Backed by ecwah. The accessors are independent of the other events, so subscribing here
		/// never contends with changes to ofcrc.
		/// </summary>
		public event EventHandler<fwdma<ghsrh>> mmddf
		{
			add
			{
				EventHandler<fwdma<ghsrh>> audit, supplied;

				audit = this.ecwah;
				do
				{
					// Combine with a null value returns the current list itself. A null
					// subscription therefore writes back the same reference and ends the loop at
					// once.
					audit = Interlocked.CompareExchange(ref this.ecwah,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<fwdma<ghsrh>>, supplied);
				}
				while (audit != supplied);
			}
			remove
			{
				EventHandler<fwdma<ghsrh>> audit, supplied;

				audit = this.ecwah;
				do
				{
					// Remove with a null field returns null, so unsubscribing from an empty event
					// stores null again and exits after one pass.
					audit = Interlocked.CompareExchange(ref this.ecwah,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<fwdma<ghsrh>>, supplied);
				}
				while (audit != supplied);
			}
		}

		/// <summary>
		/// Backed by amrxz. Its argument type matches mmddf, but its handlers are kept in a
		/// separate list.
		/// </summary>
		public event EventHandler<fwdma<ghsrh>> tuaan
		{
			add
			{
				EventHandler<fwdma<ghsrh>> audit, supplied;

				audit = this.amrxz;
				do
				{
					// Adding the same handler twice puts it in the list twice, and it would be
					// invoked once per registration.
					audit = Interlocked.CompareExchange(ref this.amrxz,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<fwdma<ghsrh>>, supplied);
				}
				while (audit != supplied);
			}
			remove
			{
				EventHandler<fwdma<ghsrh>> audit, supplied;

				audit = this.amrxz;
				do
				{
					// With a duplicate registration, one remove call takes away only one copy, the
					// one added last.
					audit = Interlocked.CompareExchange(ref this.amrxz,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<fwdma<ghsrh>>, supplied);
				}
				while (audit != supplied);
			}
		}

		/// <summary>
		/// Backed by ctzhh. The payload pairs ghsrh with a NodeContent inside an hndlh wrapper.
		/// </summary>
		public event EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContent>>> mqwxf
		{
			add
			{
				EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContent>>> audit, supplied;

				audit = this.ctzhh;
				do
				{
					// The as cast only restores the static type: Combine of two delegates of this
					// type yields a delegate of the same type.
					audit = Interlocked.CompareExchange(ref this.ctzhh,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContent>>>, supplied);
				}
				while (audit != supplied);
			}
			remove
			{
				EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContent>>> audit, supplied;

				audit = this.ctzhh;
				do
				{
					audit = Interlocked.CompareExchange(ref this.ctzhh,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContent>>>, supplied);
				}
				while (audit != supplied);
			}
		}

		/// <summary>
		/// Backed by djsgp. It takes the same tuple as mqwxf, wrapped in fwdma rather than hndlh.
		/// </summary>
		public event EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContent>>> zmump
		{
			add
			{
				EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContent>>> audit, supplied;

				audit = this.djsgp;
				do
				{
					audit = Interlocked.CompareExchange(ref this.djsgp,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContent>>>, supplied);
				}
				while (audit != supplied);
			}
			remove
			{
				EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContent>>> audit, supplied;

				audit = this.djsgp;
				do
				{
					// The loop ends only when the returned value equals the snapshot. Under
					// contention it may run several times, but each pass re-reads the latest list.
					audit = Interlocked.CompareExchange(ref this.djsgp,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContent>>>, supplied);
				}
				while (audit != supplied);
			}
		}

		/// <summary>
		/// Backed by ancjx, with a plain ghsrh payload in an fwdma wrapper.
		/// </summary>
		public event EventHandler<fwdma<ghsrh>> hsktc
		{
			add
			{
				EventHandler<fwdma<ghsrh>> audit, supplied;

				audit = this.ancjx;
				do
				{
					audit = Interlocked.CompareExchange(ref this.ancjx,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<fwdma<ghsrh>>, supplied);
				}
				while (audit != supplied);
			}
			remove
			{
				EventHandler<fwdma<ghsrh>> audit, supplied;

				audit = this.ancjx;
				do
				{
					audit = Interlocked.CompareExchange(ref this.ancjx,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<fwdma<ghsrh>>, supplied);
				}
				while (audit != supplied);
			}
		}

		/// <summary>
		/// Backed by sjftz. The payload pairs ghsrh with a NodeAttributes value.
		/// </summary>
		public event EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeAttributes>>> jpvfd
		{
			add
			{
				EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeAttributes>>> audit, supplied;

				audit = this.sjftz;
				do
				{
					audit = Interlocked.CompareExchange(ref this.sjftz,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeAttributes>>>, supplied);
				}
				while (audit != supplied);
			}
			remove
			{
				EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeAttributes>>> audit, supplied;

				audit = this.sjftz;
				do
				{
					audit = Interlocked.CompareExchange(ref this.sjftz,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeAttributes>>>, supplied);
				}
				while (audit != supplied);
			}
		}

		/// <summary>
		/// Backed by ovndt. It carries the same ghsrh and NodeAttributes tuple as jpvfd, but
		/// wrapped in fwdma.
		/// </summary>
		public event EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeAttributes>>> uzyom
		{
			add
			{
				EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeAttributes>>> audit, supplied;

				audit = this.ovndt;
				do
				{
					audit = Interlocked.CompareExchange(ref this.ovndt,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeAttributes>>>, supplied);
				}
				while (audit != supplied);
			}
			remove
			{
				EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeAttributes>>> audit, supplied;

				audit = this.ovndt;
				do
				{
					audit = Interlocked.CompareExchange(ref this.ovndt,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeAttributes>>>, supplied);
				}
				while (audit != supplied);
			}
		}

		/// <summary>
		/// Backed by yteme, with the same single ghsrh payload type as mmddf, tuaan and hsktc.
		/// </summary>
		public event EventHandler<fwdma<ghsrh>> ijpve
		{
			add
			{
				EventHandler<fwdma<ghsrh>> audit, supplied;

				audit = this.yteme;
				do
				{
					audit = Interlocked.CompareExchange(ref this.yteme,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<fwdma<ghsrh>>, supplied);
				}
				while (audit != supplied);
			}
			remove
			{
				EventHandler<fwdma<ghsrh>> audit, supplied;

				audit = this.yteme;
				do
				{
					audit = Interlocked.CompareExchange(ref this.yteme,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<fwdma<ghsrh>>, supplied);
				}
				while (audit != supplied);
			}
		}

		/// <summary>
		/// Backed by hbgbr. The payload pairs ghsrh with a string.
		/// </summary>
		public event EventHandler<hndlh<System.Tuple<ghsrh, string>>> oifrq
		{
			add
			{
				EventHandler<hndlh<System.Tuple<ghsrh, string>>> audit, supplied;

				audit = this.hbgbr;
				do
				{
					audit = Interlocked.CompareExchange(ref this.hbgbr,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<hndlh<System.Tuple<ghsrh, string>>>, supplied);
				}
				while (audit != supplied);
			}
			remove
			{
				EventHandler<hndlh<System.Tuple<ghsrh, string>>> audit, supplied;

				audit = this.hbgbr;
				do
				{
					audit = Interlocked.CompareExchange(ref this.hbgbr,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<hndlh<System.Tuple<ghsrh, string>>>, supplied);
				}
				while (audit != supplied);
			}
		}

		/// <summary>
		/// Backed by upeto. The payload is a three-part tuple of ghsrh, a string and an object.
		/// </summary>
		public event EventHandler<fwdma<System.Tuple<ghsrh, string, object>>> povcd
		{
			add
			{
				EventHandler<fwdma<System.Tuple<ghsrh, string, object>>> audit, supplied;

				audit = this.upeto;
				do
				{
					audit = Interlocked.CompareExchange(ref this.upeto,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<fwdma<System.Tuple<ghsrh, string, object>>>, supplied);
				}
				while (audit != supplied);
			}
			remove
			{
				EventHandler<fwdma<System.Tuple<ghsrh, string, object>>> audit, supplied;

				audit = this.upeto;
				do
				{
					audit = Interlocked.CompareExchange(ref this.upeto,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<fwdma<System.Tuple<ghsrh, string, object>>>, supplied);
				}
				while (audit != supplied);
			}
		}

		/// <summary>
		/// Backed by xrytn. Its argument type is identical to povcd, so the two are told apart only
		/// by the field that stores their handlers.
		/// </summary>
		public event EventHandler<fwdma<System.Tuple<ghsrh, string, object>>> rkzql
		{
			add
			{
				EventHandler<fwdma<System.Tuple<ghsrh, string, object>>> audit, supplied;

				audit = this.xrytn;
				do
				{
					audit = Interlocked.CompareExchange(ref this.xrytn,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<fwdma<System.Tuple<ghsrh, string, object>>>, supplied);
				}
				while (audit != supplied);
			}
			remove
			{
				EventHandler<fwdma<System.Tuple<ghsrh, string, object>>> audit, supplied;

				audit = this.xrytn;
				do
				{
					audit = Interlocked.CompareExchange(ref this.xrytn,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<fwdma<System.Tuple<ghsrh, string, object>>>, supplied);
				}
				while (audit != supplied);
			}
		}

		/// <summary>
		/// Backed by yperp. It uses the three-part tuple inside an hndlh wrapper.
		/// </summary>
		public event EventHandler<hndlh<System.Tuple<ghsrh, string, object>>> vraaa
		{
			add
			{
				EventHandler<hndlh<System.Tuple<ghsrh, string, object>>> audit, supplied;

				audit = this.yperp;
				do
				{
					audit = Interlocked.CompareExchange(ref this.yperp,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<hndlh<System.Tuple<ghsrh, string, object>>>, supplied);
				}
				while (audit != supplied);
			}
			remove
			{
				EventHandler<hndlh<System.Tuple<ghsrh, string, object>>> audit, supplied;

				audit = this.yperp;
				do
				{
					audit = Interlocked.CompareExchange(ref this.yperp,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<hndlh<System.Tuple<ghsrh, string, object>>>, supplied);
				}
				while (audit != supplied);
			}
		}

		/// <summary>
		/// Backed by dpiri. It is a fourth event with the ghsrh, string and object tuple, sharing
		/// fwdma wrapping with povcd and rkzql.
		/// </summary>
		public event EventHandler<fwdma<System.Tuple<ghsrh, string, object>>> iwtgy
		{
			add
			{
				EventHandler<fwdma<System.Tuple<ghsrh, string, object>>> audit, supplied;

				audit = this.dpiri;
				do
				{
					audit = Interlocked.CompareExchange(ref this.dpiri,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<fwdma<System.Tuple<ghsrh, string, object>>>, supplied);
				}
				while (audit != supplied);
			}
			remove
			{
				EventHandler<fwdma<System.Tuple<ghsrh, string, object>>> audit, supplied;

				audit = this.dpiri;
				do
				{
					audit = Interlocked.CompareExchange(ref this.dpiri,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<fwdma<System.Tuple<ghsrh, string, object>>>, supplied);
				}
				while (audit != supplied);
			}
		}

		/// <summary>
		/// Backed by kqshc. It pairs ghsrh with a string inside fwdma, whereas oifrq wraps the same
		/// pair in hndlh.
		/// </summary>
		public event EventHandler<fwdma<System.Tuple<ghsrh, string>>> kgzhz
		{
			add
			{
				EventHandler<fwdma<System.Tuple<ghsrh, string>>> audit, supplied;

				audit = this.kqshc;
				do
				{
					audit = Interlocked.CompareExchange(ref this.kqshc,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<fwdma<System.Tuple<ghsrh, string>>>, supplied);
				}
				while (audit != supplied);
			}
			remove
			{
				EventHandler<fwdma<System.Tuple<ghsrh, string>>> audit, supplied;

				audit = this.kqshc;
				do
				{
					audit = Interlocked.CompareExchange(ref this.kqshc,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<fwdma<System.Tuple<ghsrh, string>>>, supplied);
				}
				while (audit != supplied);
			}
		}

		/// <summary>
		/// Backed by rxryp. The payload pairs ghsrh with a NodeTimeInfo inside an hndlh wrapper.
		/// </summary>
		public event EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeTimeInfo>>> ttmuu
		{
			add
			{
				EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeTimeInfo>>> audit, supplied;

				audit = this.rxryp;
				do
				{
					// Delegates are immutable, so each new list is a fresh object. A raiser that
					// has already read the field keeps invoking its own snapshot even if this swap
					// lands meanwhile.
					audit = Interlocked.CompareExchange(ref this.rxryp,
						MulticastDelegate.Combine(supplied = audit, value) as EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeTimeInfo>>>, supplied);
				}
				while (audit != supplied);
			}
			remove
			{
				EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeTimeInfo>>> audit, supplied;

				audit = this.rxryp;
				do
				{
					// Unsubscribing while the event is being raised never alters the list that
					// invocation is walking; the change shows up from the next read of rxryp.
					audit = Interlocked.CompareExchange(ref this.rxryp,
						MulticastDelegate.Remove(supplied = audit, value) as EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeTimeInfo>>>, supplied);
				}
				while (audit != supplied);
			}
		}
	}
}
