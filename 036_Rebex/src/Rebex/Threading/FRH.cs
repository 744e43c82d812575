#if !(COMPACT_FRAMEWORK || MF)
using System;
using System.Security.Principal;
using System.ComponentModel;
using System.Threading;
using System.Runtime.CompilerServices;

// ReSharper disable once CheckNamespace

namespace Rebex.Threading
{
	internal class FRH : IDisposable
	{
		private readonly AsyncOperation C;
		private ManualResetEvent I;
		private bool U;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FRH()
		{
			this.C = AsyncOperationManager.CreateOperation(null);
			this.I = new ManualResetEvent(false);
		}
		private bool V {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.C != null; }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void N()
		{
			if (this.U) {
				this.D(false);
				this.U = false;
				this.I.Set();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void M<C>(bool complete, QRH<C> callback, C args) where C : AsyncCompletedEventArgs
		{
			if (!this.V || this.C.SynchronizationContext == SynchronizationContext.Current) {
				try {
					callback(args);
					return;
				}
				finally {
					if (complete) this.N();
				}
			}
			this.C.Post(delegate(object state) {
				try {
					callback(args);
				}
				finally {
					if (complete) this.N();
				}
			}, null);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void T<C>(object state) where C : AsyncCompletedEventArgs
		{
			QRH<C> callback = (QRH<C>)state;
			callback(default(C));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Q<C>(PRH<C> handler, C args) where C : EventArgs
		{
			if (!this.V || this.C.SynchronizationContext == SynchronizationContext.Current) {
				if (handler != null) handler(args);
				this.N();
				return;
			}
			this.C.Post(delegate(object state) {
				if (handler != null) handler(args);
			}, null);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Q<C>(EventHandler<C> handler, object sender, C args) where C : EventArgs
		{
			if (!this.V || this.C.SynchronizationContext == SynchronizationContext.Current) {
				if (handler != null) handler(sender, args);
				this.N();
				return;
			}
			this.C.Post(delegate(object state) {
				if (handler != null) handler(sender, args);
			}, null);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void O<C>(PRH<C> handler, C args) where C : EventArgs
		{
			if (!this.V || this.C.SynchronizationContext == SynchronizationContext.Current) {
				if (handler != null) handler(args);
			}
			else {
				this.C.SynchronizationContext.Send(delegate(object state) {
					if (handler != null) handler(args);
				}, null);
			}
			this.N();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void O<C>(EventHandler<C> handler, object sender, C args) where C : EventArgs
		{
			if (!this.V || this.C.SynchronizationContext == SynchronizationContext.Current) {
				if (handler != null) handler(sender, args);
			}
			else {
				this.C.SynchronizationContext.Send(delegate(object state) {
					if (handler != null) handler(sender, args);
				}, null);
			}
			this.N();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void L<C>(object state) where C : EventArgs
		{
			PRH<C> handler = (PRH<C>)state;
			if (handler != null) handler(default(C));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void Z<C>(object state) where C : EventArgs
		{
			EventHandler<C> handler = (EventHandler<C>)state;
			if (handler != null) handler(null, default(C));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void D(bool disposing)
		{
			if (this.I != null) this.I.Close();
			this.I = null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			this.D(true);
		}
	}
}
#endif
