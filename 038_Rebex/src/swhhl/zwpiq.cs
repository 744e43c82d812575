using System;
using System.Security.Cryptography;


namespace swhhl
{
	internal abstract class zwpiq : IDisposable
	{
		/// <summary>
		/// This is set once zbtoq has run, and from then on hqpqq throws.
		/// </summary>
		private bool has;


		#region core operations

		/// <summary>
		/// Exports the key to the <see cref="Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo"/> structure, defined in RFC 5208.
		/// </summary>
		/// <returns>The exported <see cref="Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo"/> structure.</returns>
		public abstract Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo cplfq(bool includePrivate);

		/// <summary>
		/// Exports the key parameters.
		/// </summary>
		/// <returns>The exported <see cref="CspParameters"/> structure.</returns>
		public abstract CspParameters ysord();

		public abstract bool bsnws(bydea parameters, bool option);

		public abstract byte[] ugurb(byte[] data, bydea parameters);

		public abstract bool kfucm(irrwv parameters, bool option);

		public abstract byte[] mqqkd(byte[] data, irrwv parameters);

		#endregion

		protected void hqpqq()
		{
			if (has)
				throw new CryptographicException("Key has been disposed.");
		}

		#region cleanup

		/// <summary>
		/// Frees resources.
		/// </summary>
		/// <param name="disposing">True when called from <see cref="Dispose"/>.</param>
		protected abstract void zbtoq(bool disposing);

		~zwpiq()
		{
			this.Release(false);
		}

		/// <summary>
		/// Disposes the current instance.
		/// </summary>
		public void Dispose()
		{
			this.Release(true);
			GC.SuppressFinalize(this);
		}

		private void Release(bool disposing)
		{
			// zbtoq runs at most once, with disposing false when called from the finalizer. If
			// zbtoq throws, the flag stays unset, so a later Dispose or the finalizer calls it
			// again.
			if (!has)
			{
				this.zbtoq(disposing);

				has = true;
			}
		}

		#endregion
	}
}
