/*
 * Declares this part of the class's events, each backed by its own delegate field, and sends every
 * subscribe and unsubscribe through two lock-free helpers. Each helper builds a new delegate from
 * the field's current value and publishes it with a compare-and-swap. If another thread changed
 * the field in between, the helper retries. Handlers can thus be added or removed from any thread
 * without a lock.
 */
using System;
using System.Threading;

namespace draralor
{
	abstract partial class ibhsd : mhcfz, vnyuc, frrxi, djtzj, IDisposable, tlcfs, rarru, rozqo, IEquatable<draralor.ibhsd>
	{	
		/// <summary>
		/// Each accessor passes its own backing field by reference, so the helper updates that
		/// field in place.
		/// </summary>
		public event EventHandler<knoka<Tuple<dxtkw, mjaeq>>> ssumv
		{
			add { AddHandler(ref bcmwd, value); }
			remove { RemoveHandler(ref bcmwd, value); }
		}

		public event EventHandler<knoka<Tuple<dxtkw, mjaeq>>> ecnys
		{
			add { AddHandler(ref qzlfn, value); }
			remove { RemoveHandler(ref qzlfn, value); }
		}

		public event EventHandler<oljsd<mjaeq>> adwsx
		{
			add { AddHandler(ref azjyv, value); }
			remove { RemoveHandler(ref azjyv, value); }
		}

		public event EventHandler<knoka<Tuple<mjaeq, bool>>> tomsv
		{
			add { AddHandler(ref zwcyz, value); }
			remove { RemoveHandler(ref zwcyz, value); }
		}

		public event EventHandler<knoka<Tuple<mjaeq, bool>>> xgkmo
		{
			add { AddHandler(ref auhat, value); }
			remove { RemoveHandler(ref auhat, value); }
		}

		public event EventHandler<oljsd<mjaeq>> pagqy
		{
			add { AddHandler(ref nwlqi, value); }
			remove { RemoveHandler(ref nwlqi, value); }
		}

		public event EventHandler<knoka<mjaeq>> tdprt
		{
			add { AddHandler(ref aawmj, value); }
			remove { RemoveHandler(ref aawmj, value); }
		}

		public event EventHandler<knoka<mjaeq>> zkeoc
		{
			add { AddHandler(ref midzk, value); }
			remove { RemoveHandler(ref midzk, value); }
		}

		public event EventHandler<oljsd<Tuple<string, mjaeq>>> wwaiq
		{
			add { AddHandler(ref yrjzm, value); }
			remove { RemoveHandler(ref yrjzm, value); }
		}

		public event EventHandler<knoka<Tuple<string, mjaeq>>> awhjd
		{
			add { AddHandler(ref hjoor, value); }
			remove { RemoveHandler(ref hjoor, value); }
		}

		public event EventHandler<knoka<Tuple<mjaeq, mjaeq>>> njijd
		{
			add { AddHandler(ref ezowc, value); }
			remove { RemoveHandler(ref ezowc, value); }
		}

		public event EventHandler<oljsd<mjaeq>> mhhxf
		{
			add { AddHandler(ref wskma, value); }
			remove { RemoveHandler(ref wskma, value); }
		}

		public event EventHandler<knoka<Tuple<mjaeq, dxtkw>>> ewxzy
		{
			add { AddHandler(ref dnsqu, value); }
			remove { RemoveHandler(ref dnsqu, value); }
		}

		public event EventHandler<knoka<Tuple<mjaeq, dxtkw>>> wnfyy
		{
			add { AddHandler(ref adpph, value); }
			remove { RemoveHandler(ref adpph, value); }
		}

		public event EventHandler<oljsd<Tuple<mjaeq, mjaeq>>> jjxqy
		{
			add { AddHandler(ref qtdoa, value); }
			remove { RemoveHandler(ref qtdoa, value); }
		}

		public event EventHandler<knoka<Tuple<dxtkw, mjaeq, mjaeq>>> afcwo
		{
			add { AddHandler(ref ilhnl, value); }
			remove { RemoveHandler(ref ilhnl, value); }
		}

		public event EventHandler<knoka<Tuple<mjaeq, mjaeq>>> ttxnl
		{
			add { AddHandler(ref dixzd, value); }
			remove { RemoveHandler(ref dixzd, value); }
		}

		/// <summary>
		/// The casts go through object because a T constrained only to class cannot be converted to
		/// Delegate directly.
		/// </summary>
		private static void AddHandler<T>(ref T field, T value) where T : class
		{
			T current = field;
			T previous;
			do
			{
				previous = current;
				// Combine builds a new delegate; when previous is null it returns value itself, so
				// the first subscriber needs no special case.
				T combined = (T)(object)Delegate.Combine((Delegate)(object)previous, (Delegate)(object)value);
				// The field is written only if it still holds previous. If another thread stored X
				// meanwhile, X is returned, and the loop recombines onto X.
				current = Interlocked.CompareExchange(ref field, combined, previous);
			}
			while ((object)current != (object)previous);
		}

		private static void RemoveHandler<T>(ref T field, T value) where T : class
		{
			T current = field;
			T previous;
			do
			{
				previous = current;
				// Remove takes out the last occurrence of value. If value is absent it returns
				// previous unchanged, and removing the only handler yields null.
				T reduced = (T)(object)Delegate.Remove((Delegate)(object)previous, (Delegate)(object)value);
				current = Interlocked.CompareExchange(ref field, reduced, previous);
			}
			while ((object)current != (object)previous);
		}
	}
}
