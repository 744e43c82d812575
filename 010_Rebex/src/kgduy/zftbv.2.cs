/*
 * Gives zftbv seventeen public events, each backed by its own delegate field, whose add and remove
 * accessors update that field without taking a lock. Every accessor reads the field, builds a new
 * invocation list with Delegate.Combine or Delegate.Remove, and publishes it with
 * Interlocked.CompareExchange. Whenever another thread changed the field in between, it retries
 * from the value it found there. The payloads are gxxop or ghgib wrappers around foclg alone, or
 * around foclg paired with NodeContent, NodeAttributes, NodeTimeInfo, a string, a long, or a
 * string and an object. No two events share a field, so a handler hears only the events it was
 * attached to.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Rebex.IO.FileSystem;


namespace kgduy
{
	internal abstract partial class zftbv : szxyx, cvgfb, bcgul, azkei, IDisposable, eaqag, xhimu, fzbqd, IEquatable<zftbv>
	{
		/// <summary>
		/// pmswl delivers gxxop&lt;goths&lt;foclg, NodeContent&gt;&gt;; its combined invocation
		/// list lives in hdgvg, which is null while no handler is attached.
		/// </summary>
		public event EventHandler<gxxop<goths<foclg, NodeContent>>> pmswl
		{
			// Runs for each += on pmswl; it may be called from several threads at once, which is
			// why the loop below replaces a plain assignment.
			add
			{
				// Take a snapshot of the current list; all work in the loop starts from a snapshot
				// rather than from a locked field.
				EventHandler<gxxop<goths<foclg, NodeContent>>> eventHandler = this.hdgvg;
				EventHandler<gxxop<goths<foclg, NodeContent>>> eventHandler2;
				do
				{
					// Keep the value about to be replaced, so the exchange below can tell whether
					// the field still holds it.
					eventHandler2 = eventHandler;
					// Delegates are immutable, so Combine builds a new list with value appended at
					// the end and leaves the snapshot untouched. Combining onto a null field gives
					// value itself, and a null value leaves the list as it was. Adding the same
					// handler twice puts it in the list twice, and it will then run twice per
					// raise.
					EventHandler<gxxop<goths<foclg, NodeContent>>> value2 = (EventHandler<gxxop<goths<foclg, NodeContent>>>)Delegate.Combine(eventHandler2, value);
					// Store the new list only if hdgvg still holds the snapshot; CompareExchange
					// returns whatever it found there either way. Example: threads adding A and B
					// to an empty field both snapshot null; one stores A, the other gets A back,
					// loops, and stores A+B, so both handlers end up attached.
					eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<goths<foclg, NodeContent>>>>(ref this.hdgvg, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			// Runs for each -= on pmswl, using the same retry loop as add so a removal racing with
			// an add does not undo it.
			remove
			{
				EventHandler<gxxop<goths<foclg, NodeContent>>> eventHandler = this.hdgvg;
				EventHandler<gxxop<goths<foclg, NodeContent>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					// Remove takes out the last occurrence of value in the list. If value is not
					// in the list, the same list comes back unchanged; removing the only handler
					// yields null, which returns the event to its empty state.
					EventHandler<gxxop<goths<foclg, NodeContent>>> value2 = (EventHandler<gxxop<goths<foclg, NodeContent>>>)Delegate.Remove(eventHandler2, value);
					// When another thread changed hdgvg after the snapshot, the returned value
					// becomes the next snapshot and the removal is recomputed from it, so a
					// handler added meanwhile stays in the list.
					eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<goths<foclg, NodeContent>>>>(ref this.hdgvg, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// otaxx carries the same goths&lt;foclg, NodeContent&gt; pairing as pmswl but wrapped in
		/// ghgib instead of gxxop, and keeps its list in koiii; the two events never share
		/// subscribers.
		/// </summary>
		public event EventHandler<ghgib<goths<foclg, NodeContent>>> otaxx
		{
			add
			{
				EventHandler<ghgib<goths<foclg, NodeContent>>> eventHandler = this.koiii;
				EventHandler<ghgib<goths<foclg, NodeContent>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<goths<foclg, NodeContent>>> value2 = (EventHandler<ghgib<goths<foclg, NodeContent>>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, NodeContent>>>>(ref this.koiii, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			// Same compare-and-swap removal as above, applied to koiii.
			remove
			{
				EventHandler<ghgib<goths<foclg, NodeContent>>> eventHandler = this.koiii;
				EventHandler<ghgib<goths<foclg, NodeContent>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<goths<foclg, NodeContent>>> value2 = (EventHandler<ghgib<goths<foclg, NodeContent>>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, NodeContent>>>>(ref this.koiii, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// amfzu carries ghgib&lt;foclg&gt; with no paired value. xkczn and xikem have exactly the
		/// same handler type but their own fields, so a handler meant for all three must be
		/// attached to each.
		/// </summary>
		public event EventHandler<ghgib<foclg>> amfzu
		{
			add
			{
				EventHandler<ghgib<foclg>> eventHandler = this.jzcpb;
				EventHandler<ghgib<foclg>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<foclg>> value2 = (EventHandler<ghgib<foclg>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<foclg>>>(ref this.jzcpb, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<ghgib<foclg>> eventHandler = this.jzcpb;
				EventHandler<ghgib<foclg>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<foclg>> value2 = (EventHandler<ghgib<foclg>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<foclg>>>(ref this.jzcpb, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// wqkhd pairs foclg with NodeAttributes inside gxxop, with its list in bhbih, updated by
		/// the same retry loop as pmswl.
		/// </summary>
		public event EventHandler<gxxop<goths<foclg, NodeAttributes>>> wqkhd
		{
			add
			{
				EventHandler<gxxop<goths<foclg, NodeAttributes>>> eventHandler = this.bhbih;
				EventHandler<gxxop<goths<foclg, NodeAttributes>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<gxxop<goths<foclg, NodeAttributes>>> value2 = (EventHandler<gxxop<goths<foclg, NodeAttributes>>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<goths<foclg, NodeAttributes>>>>(ref this.bhbih, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			// A handler removed here that was never attached to wqkhd leaves bhbih unchanged,
			// because Remove returns the original list; the exchange then succeeds on the first
			// pass.
			remove
			{
				EventHandler<gxxop<goths<foclg, NodeAttributes>>> eventHandler = this.bhbih;
				EventHandler<gxxop<goths<foclg, NodeAttributes>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<gxxop<goths<foclg, NodeAttributes>>> value2 = (EventHandler<gxxop<goths<foclg, NodeAttributes>>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<goths<foclg, NodeAttributes>>>>(ref this.bhbih, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// ncuoz is the ghgib counterpart for the NodeAttributes pairing, with its list in zesma.
		/// </summary>
		public event EventHandler<ghgib<goths<foclg, NodeAttributes>>> ncuoz
		{
			add
			{
				EventHandler<ghgib<goths<foclg, NodeAttributes>>> eventHandler = this.zesma;
				EventHandler<ghgib<goths<foclg, NodeAttributes>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<goths<foclg, NodeAttributes>>> value2 = (EventHandler<ghgib<goths<foclg, NodeAttributes>>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, NodeAttributes>>>>(ref this.zesma, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<ghgib<goths<foclg, NodeAttributes>>> eventHandler = this.zesma;
				EventHandler<ghgib<goths<foclg, NodeAttributes>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<goths<foclg, NodeAttributes>>> value2 = (EventHandler<ghgib<goths<foclg, NodeAttributes>>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, NodeAttributes>>>>(ref this.zesma, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// xkczn is the second ghgib&lt;foclg&gt; event, backed by cjmet. Since its delegate type
		/// matches amfzu and xikem, a handler attached here by mistake still compiles.
		/// </summary>
		public event EventHandler<ghgib<foclg>> xkczn
		{
			add
			{
				EventHandler<ghgib<foclg>> eventHandler = this.cjmet;
				EventHandler<ghgib<foclg>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<foclg>> value2 = (EventHandler<ghgib<foclg>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<foclg>>>(ref this.cjmet, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<ghgib<foclg>> eventHandler = this.cjmet;
				EventHandler<ghgib<foclg>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<foclg>> value2 = (EventHandler<ghgib<foclg>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<foclg>>>(ref this.cjmet, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// fhtov wraps goths&lt;foclg, string&gt; in gxxop and keeps its list in wwlsm; nsdxo
		/// carries the same pairing in ghgib.
		/// </summary>
		public event EventHandler<gxxop<goths<foclg, string>>> fhtov
		{
			add
			{
				EventHandler<gxxop<goths<foclg, string>>> eventHandler = this.wwlsm;
				EventHandler<gxxop<goths<foclg, string>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<gxxop<goths<foclg, string>>> value2 = (EventHandler<gxxop<goths<foclg, string>>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<goths<foclg, string>>>>(ref this.wwlsm, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<gxxop<goths<foclg, string>>> eventHandler = this.wwlsm;
				EventHandler<gxxop<goths<foclg, string>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<gxxop<goths<foclg, string>>> value2 = (EventHandler<gxxop<goths<foclg, string>>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<goths<foclg, string>>>>(ref this.wwlsm, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// rzizc carries the three-part qmnxf&lt;foclg, string, object&gt; payload in ghgib, with
		/// its list in quvpu. qadgv and ibpst use the identical handler type, each with a separate
		/// field.
		/// </summary>
		public event EventHandler<ghgib<qmnxf<foclg, string, object>>> rzizc
		{
			add
			{
				EventHandler<ghgib<qmnxf<foclg, string, object>>> eventHandler = this.quvpu;
				EventHandler<ghgib<qmnxf<foclg, string, object>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<qmnxf<foclg, string, object>>> value2 = (EventHandler<ghgib<qmnxf<foclg, string, object>>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<qmnxf<foclg, string, object>>>>(ref this.quvpu, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<ghgib<qmnxf<foclg, string, object>>> eventHandler = this.quvpu;
				EventHandler<ghgib<qmnxf<foclg, string, object>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<qmnxf<foclg, string, object>>> value2 = (EventHandler<ghgib<qmnxf<foclg, string, object>>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<qmnxf<foclg, string, object>>>>(ref this.quvpu, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// qadgv shares rzizc's handler type but keeps its own list in dibkw, so attaching to one
		/// never fires the other.
		/// </summary>
		public event EventHandler<ghgib<qmnxf<foclg, string, object>>> qadgv
		{
			add
			{
				EventHandler<ghgib<qmnxf<foclg, string, object>>> eventHandler = this.dibkw;
				EventHandler<ghgib<qmnxf<foclg, string, object>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<qmnxf<foclg, string, object>>> value2 = (EventHandler<ghgib<qmnxf<foclg, string, object>>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<qmnxf<foclg, string, object>>>>(ref this.dibkw, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<ghgib<qmnxf<foclg, string, object>>> eventHandler = this.dibkw;
				EventHandler<ghgib<qmnxf<foclg, string, object>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<qmnxf<foclg, string, object>>> value2 = (EventHandler<ghgib<qmnxf<foclg, string, object>>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<qmnxf<foclg, string, object>>>>(ref this.dibkw, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// wetjn is the only event wrapping the qmnxf&lt;foclg, string, object&gt; payload in gxxop
		/// rather than ghgib; its list is in gsrec.
		/// </summary>
		public event EventHandler<gxxop<qmnxf<foclg, string, object>>> wetjn
		{
			add
			{
				EventHandler<gxxop<qmnxf<foclg, string, object>>> eventHandler = this.gsrec;
				EventHandler<gxxop<qmnxf<foclg, string, object>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<gxxop<qmnxf<foclg, string, object>>> value2 = (EventHandler<gxxop<qmnxf<foclg, string, object>>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<qmnxf<foclg, string, object>>>>(ref this.gsrec, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<gxxop<qmnxf<foclg, string, object>>> eventHandler = this.gsrec;
				EventHandler<gxxop<qmnxf<foclg, string, object>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<gxxop<qmnxf<foclg, string, object>>> value2 = (EventHandler<gxxop<qmnxf<foclg, string, object>>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<qmnxf<foclg, string, object>>>>(ref this.gsrec, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// ibpst is the third ghgib&lt;qmnxf&lt;foclg, string, object&gt;&gt; event, backed by
		/// gouam.
		/// </summary>
		public event EventHandler<ghgib<qmnxf<foclg, string, object>>> ibpst
		{
			add
			{
				EventHandler<ghgib<qmnxf<foclg, string, object>>> eventHandler = this.gouam;
				EventHandler<ghgib<qmnxf<foclg, string, object>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<qmnxf<foclg, string, object>>> value2 = (EventHandler<ghgib<qmnxf<foclg, string, object>>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<qmnxf<foclg, string, object>>>>(ref this.gouam, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<ghgib<qmnxf<foclg, string, object>>> eventHandler = this.gouam;
				EventHandler<ghgib<qmnxf<foclg, string, object>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<qmnxf<foclg, string, object>>> value2 = (EventHandler<ghgib<qmnxf<foclg, string, object>>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<qmnxf<foclg, string, object>>>>(ref this.gouam, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// nsdxo is the ghgib counterpart of fhtov for the goths&lt;foclg, string&gt; pairing, with
		/// its list in dluvd.
		/// </summary>
		public event EventHandler<ghgib<goths<foclg, string>>> nsdxo
		{
			add
			{
				EventHandler<ghgib<goths<foclg, string>>> eventHandler = this.dluvd;
				EventHandler<ghgib<goths<foclg, string>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<goths<foclg, string>>> value2 = (EventHandler<ghgib<goths<foclg, string>>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, string>>>>(ref this.dluvd, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<ghgib<goths<foclg, string>>> eventHandler = this.dluvd;
				EventHandler<ghgib<goths<foclg, string>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<goths<foclg, string>>> value2 = (EventHandler<ghgib<goths<foclg, string>>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, string>>>>(ref this.dluvd, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// eqbjr pairs foclg with NodeTimeInfo inside gxxop, backed by bcdpm.
		/// </summary>
		public event EventHandler<gxxop<goths<foclg, NodeTimeInfo>>> eqbjr
		{
			add
			{
				EventHandler<gxxop<goths<foclg, NodeTimeInfo>>> eventHandler = this.bcdpm;
				EventHandler<gxxop<goths<foclg, NodeTimeInfo>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<gxxop<goths<foclg, NodeTimeInfo>>> value2 = (EventHandler<gxxop<goths<foclg, NodeTimeInfo>>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<goths<foclg, NodeTimeInfo>>>>(ref this.bcdpm, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<gxxop<goths<foclg, NodeTimeInfo>>> eventHandler = this.bcdpm;
				EventHandler<gxxop<goths<foclg, NodeTimeInfo>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<gxxop<goths<foclg, NodeTimeInfo>>> value2 = (EventHandler<gxxop<goths<foclg, NodeTimeInfo>>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<goths<foclg, NodeTimeInfo>>>>(ref this.bcdpm, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// ttqdd is the ghgib counterpart of eqbjr for NodeTimeInfo, backed by mokdk.
		/// </summary>
		public event EventHandler<ghgib<goths<foclg, NodeTimeInfo>>> ttqdd
		{
			add
			{
				EventHandler<ghgib<goths<foclg, NodeTimeInfo>>> eventHandler = this.mokdk;
				EventHandler<ghgib<goths<foclg, NodeTimeInfo>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<goths<foclg, NodeTimeInfo>>> value2 = (EventHandler<ghgib<goths<foclg, NodeTimeInfo>>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, NodeTimeInfo>>>>(ref this.mokdk, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<ghgib<goths<foclg, NodeTimeInfo>>> eventHandler = this.mokdk;
				EventHandler<ghgib<goths<foclg, NodeTimeInfo>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<goths<foclg, NodeTimeInfo>>> value2 = (EventHandler<ghgib<goths<foclg, NodeTimeInfo>>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, NodeTimeInfo>>>>(ref this.mokdk, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// xikem is the third ghgib&lt;foclg&gt; event, with its list in hmmod.
		/// </summary>
		public event EventHandler<ghgib<foclg>> xikem
		{
			add
			{
				EventHandler<ghgib<foclg>> eventHandler = this.hmmod;
				EventHandler<ghgib<foclg>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<foclg>> value2 = (EventHandler<ghgib<foclg>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<foclg>>>(ref this.hmmod, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<ghgib<foclg>> eventHandler = this.hmmod;
				EventHandler<ghgib<foclg>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<foclg>> value2 = (EventHandler<ghgib<foclg>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<foclg>>>(ref this.hmmod, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// myntc is the only event wrapping a bare foclg in gxxop; its list is in rdiqt.
		/// </summary>
		public event EventHandler<gxxop<foclg>> myntc
		{
			add
			{
				EventHandler<gxxop<foclg>> eventHandler = this.rdiqt;
				EventHandler<gxxop<foclg>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<gxxop<foclg>> value2 = (EventHandler<gxxop<foclg>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<foclg>>>(ref this.rdiqt, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<gxxop<foclg>> eventHandler = this.rdiqt;
				EventHandler<gxxop<foclg>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<gxxop<foclg>> value2 = (EventHandler<gxxop<foclg>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<foclg>>>(ref this.rdiqt, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// sqtmf is the only event with a long paired to foclg, wrapped in ghgib and backed by
		/// jsibm.
		/// </summary>
		public event EventHandler<ghgib<goths<foclg, long>>> sqtmf
		{
			add
			{
				EventHandler<ghgib<goths<foclg, long>>> eventHandler = this.jsibm;
				EventHandler<ghgib<goths<foclg, long>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<goths<foclg, long>>> value2 = (EventHandler<ghgib<goths<foclg, long>>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, long>>>>(ref this.jsibm, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			// As in every remove accessor here, after the last handler is removed jsibm returns to
			// null rather than to an empty list.
			remove
			{
				EventHandler<ghgib<goths<foclg, long>>> eventHandler = this.jsibm;
				EventHandler<ghgib<goths<foclg, long>>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<ghgib<goths<foclg, long>>> value2 = (EventHandler<ghgib<goths<foclg, long>>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, long>>>>(ref this.jsibm, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}
	}
}
