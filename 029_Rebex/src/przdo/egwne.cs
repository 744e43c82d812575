/*
 * Bundles five components into one disposable holder. The constructor rejects a first component
 * without isadw and a second without ztazo, and stores the other three unchecked. Every accessor
 * throws once the holder has been disposed.
 */
namespace przdo
{
	using System;
	using Rebex.Net.Tls13;
	using Rebex.Security.Cryptography;
	
	internal sealed class egwne : IDisposable
	{
		private xnygu fourthComponent;
		
		private vtmhv fifthComponent;
		
		private bool disposed;
		
		private ophoq firstComponent;
		
		private grpny secondComponent;
		
		private kfvvg thirdComponent;
		
		public egwne(ophoq first, grpny second, kfvvg third, xnygu fourth, vtmhv fifth)
		{
			if (!first.isadw)
			{
				throw new ArgumentException(gp.he(88066));
			}
			
			if (!second.ztazo)
			{
				throw new ArgumentException(gp.he(88085));
			}
			
			this.firstComponent = first;
			this.secondComponent = second;
			this.thirdComponent = third;
			this.fourthComponent = fourth;
			this.fifthComponent = fifth;
		}
		
		public ophoq ausyi
		{
			get
			{
				this.ThrowIfDisposed();
				return this.firstComponent;
			}
		}
		
		public grpny qxmhx
		{
			get
			{
				this.ThrowIfDisposed();
				return this.secondComponent;
			}
		}
		
		public kfvvg sthxw
		{
			get
			{
				this.ThrowIfDisposed();
				return this.thirdComponent;
			}
		}
		
		public xnygu owpys
		{
			get
			{
				this.ThrowIfDisposed();
				return this.fourthComponent;
			}
		}
		
		public vtmhv wgdsd
		{
			get
			{
				this.ThrowIfDisposed();
				return this.fifthComponent;
			}
		}
		
		/// <summary>
		/// Dispose only resets the five fields to their defaults and sets the flag. It calls
		/// nothing on the components themselves, and a repeated call returns early.
		/// </summary>
		public void Dispose()
		{
			if (this.disposed)
			{
				return;
			}
			
			this.firstComponent = default(ophoq);
			this.secondComponent = default(grpny);
			this.thirdComponent = default(kfvvg);
			this.fourthComponent = default(xnygu);
			this.fifthComponent = default(vtmhv);
			this.disposed = true;
		}
		
		private void ThrowIfDisposed()
		{
			if (this.disposed)
			{
				ytzsi.fybps(this.GetType());
			}
		}
	}
}
