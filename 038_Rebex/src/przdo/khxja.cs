using System;
using System.Text;
using BCryptAlgorithmName = Rebex.Security.Cryptography.Cng.BCryptAlgorithmName;

namespace przdo
{
	internal sealed class khxja : IDisposable
	{
		private readonly ubmwx.pneyq handle;

		[xueel]
		private BCryptAlgorithmName algorithmId;

		private bool disposed;

		public khxja(BCryptAlgorithmName algorithm)
			: this(algorithm, 0u)
		{
		}

		public khxja(BCryptAlgorithmName algorithm, uint flags)
		{
			algorithmId = algorithm;
			// Opening the provider throws through hwjqn on a failing status, so a constructed
			// instance always holds an open handle.
			ubmwx.hwjqn(ubmwx.BCryptOpenAlgorithmProvider(out handle, algorithm.AlgorithmWin32Name, null, flags));
			SetChainingMode();
			disposed = false;
		}

		public void Dispose()
		{
			// Repeated Dispose calls release the handle only once. The flag is set after the
			// release, so a throwing release allows a retry.
			if (!disposed)
			{
				Dispose(disposing: true);
				disposed = true;
			}
		}

		public static implicit operator ubmwx.pneyq(khxja algorithm)
		{
			return algorithm.handle;
		}

		private void SetChainingMode()
		{
			// The chaining mode is set only when IsGenericAlgorithm says the algorithm has one. Its name goes
			// to BCrypt as UTF-16 bytes, which is what Encoding.Unicode produces.
			if (algorithmId.IsGenericAlgorithm())
			{
				byte[] bytes = Encoding.Unicode.GetBytes(algorithmId.SpecificAlgorithmWin32Name);
				ubmwx.hwjqn(ubmwx.BCryptSetProperty(handle, "ChainingMode", bytes, bytes.Length, 0u));
			}
		}

		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				handle.Dispose();
			}
		}
	}
}
