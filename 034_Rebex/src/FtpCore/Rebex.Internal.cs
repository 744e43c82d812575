/*
 * Provides internal helpers for an FTP component: a fixed product description, an IAsyncResult
 * that runs a reflected or delegate call on a worker thread, a stream wrapper that caps read and
 * write speed, and an FTP traversal context. AsyncMethodResult must be built, then started with
 * Start, then finished by exactly one End or GetResult call, which blocks until the worker has
 * run. ThrottledStream wraps an inner stream that it owns and closes. Each direction keeps its own
 * limit, block size and next-allowed time, so reads and writes are paced independently.
 */
using System;
using System.IO;
using Rebex;
using Rebex.Net;

namespace FtpCore
{
	#region "ProductInfoProvider"

	internal static class ProductInfoProvider
	{
		/// <summary>
		/// Builds a new ProductInfo from fixed values on every call.
		/// </summary>
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(ProductPlatforms.Net16, "Ftp", 8816, "7.0.8816", ".NET Framework 4.6-4.8", ProductRegistration.TutorialExpiration);
		}
	}

	#endregion

	#region "AsyncMethodResult"

	/// <summary>
	/// Carries one asynchronous call: the worker thread writes result or error, then sets completed
	/// and signals waitHandle, and the ending thread reads them only after waiting on that handle.
	/// </summary>
	internal class AsyncMethodResult : System.IAsyncResult, System.IDisposable
	{
		private readonly object target, state;
		private readonly string methodName;
		private readonly System.Reflection.MethodInfo method;
		private readonly object[] arguments;
		private readonly AsyncCallback callback;
		private object result;
		private Exception error;
		/// <summary>
		/// These are int flags rather than bool so that Interlocked can read and set them
		/// atomically; ended guards against a second End call.
		/// </summary>
		private int completed = 0, ended = 0;
		private System.Threading.ManualResetEvent waitHandle = new System.Threading.ManualResetEvent(false);

		public AsyncMethodResult(string methodName, Delegate target, AsyncCallback callback, object state, params object[] arguments)
		{
			this.methodName = methodName;
			// For a delegate, the call goes through its Invoke method with the delegate itself as
			// the target.
			this.method = target.GetType().GetMethod("Invoke");
			this.target = target;
			this.callback = callback;
			this.state = state;
			this.arguments = arguments;
		}

		public AsyncMethodResult(object target, System.Reflection.MethodInfo method, AsyncCallback callback, object state, params object[] arguments)
		{
			this.methodName = method.Name;
			this.method = method;
			this.target = target;
			this.callback = callback;
			this.state = state;
			this.arguments = arguments;

			// default validity check
			if (this.method.GetParameters().Length != this.arguments.Length)
			{
				throw new NotSupportedException(StringResources.Format("Unable to asynchronously call non-existent method {0}.", this.methodName));
			}
		}

		public object AsyncState
		{
			get
			{
				return state;
			}
		}

		public System.Threading.WaitHandle AsyncWaitHandle
		{
			get
			{
				return waitHandle;
			}
		}

		public bool CompletedSynchronously
		{
			get
			{
				// Always false, because Start always hands the work to another thread.
				return false;
			}
		}

		public bool IsCompleted
		{
			get
			{
				// CompareExchange with equal values is an atomic read that does not change the
				// flag.
				return System.Threading.Interlocked.CompareExchange(ref completed, 0, 0) != 0;
			}
		}

		public bool IsDisposed
		{
			get
			{
				return waitHandle == null;
			}
		}

		public string MethodName
		{
			get
			{
				return methodName;
			}
		}

		public void Start()
		{
			// Start must be called exactly once; without it Run never executes and End blocks
			// forever on the wait handle.
			if (ThreadHelper.QueueUserWorkItem(new System.Threading.WaitCallback(Run)) == false)
			{
				throw new NotSupportedException("Unable to start asynchronous operation.");
			}
		}

		public object End(object owner, System.Reflection.MethodInfo endMethod)
		{
			// This only accepts a result whose method has the same name and return type as
			// endMethod and whose target is the same object reference as owner.
			if (method.Name != endMethod.Name || method.ReturnType != endMethod.ReturnType || target != owner)
			{
				throw new ArgumentException(StringResources.Format("The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.", endMethod.Name));
			}

			return GetResult();
		}

		public object End(object owner)
		{
			return GetResult();
		}

		public object GetResult()
		{
			// The first caller swaps 0 for 1 and continues; any later caller sees 1 and throws.
			if (System.Threading.Interlocked.Exchange(ref ended, 1) != 0)
				throw new InvalidOperationException(StringResources.Format("End{0} can only be called once for each asynchronous operation.", methodName));

			// After Dispose the handle is null, so no wait happens and the stored fields are
			// returned as they are.
			if (waitHandle != null)
			{
				waitHandle.WaitOne();
				waitHandle.Close();
			}

			// A failure is returned as the Exception object, not thrown, so callers must check the
			// returned value's type.
			if (error != null)
			{
				return error;
			}

			// get return value
			return result;
		}

		protected virtual void Dispose(bool disposing)
		{
			// release resources
			if (disposing && !IsDisposed)
			{
				waitHandle.Close();
				waitHandle = null;
			}
		}

		private void Run(object unused)
		{
			try
			{
				// get result
				result = method.Invoke(target, arguments);
			}
			catch (Exception ex)
			{
				// simplify TargetInvocationExceptions
				System.Reflection.TargetInvocationException outerException = ex as System.Reflection.TargetInvocationException;
				if (outerException != null && ex.InnerException != null)
					error = ex.InnerException;
				else
					error = ex;
			}
			finally
			{
				// notify waiting thread about end of asynchronous operation
				System.Threading.Interlocked.Exchange(ref completed, 1);
				waitHandle.Set();

				if (callback != null)
				{
					callback((System.IAsyncResult)this);
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	#endregion

	#region "ThrottledStream"

	/// <summary>
	/// Represents a stream limiting speed of data transfered using given stream.
	/// </summary>
	internal class ThrottledStream : DerivedStream, System.IDisposable
	{
		private enum Direction
		{
			Read,
			Write
		}

		private readonly Stream inner;
		private int readLimit, writeLimit;
		private long readInterval, writeInterval;
		private long readNextTime, writeNextTime;
		private int readBlockSize, writeBlockSize;
		private bool endOfStream = false;

		private const int MaxWriteBlockSize = 0x10000;   // 64 KiB
		private const int MaxReadBlockSize = 0x10000;   // 64 KiB
		private const int MinBlockSize = 512;    // bytes

		public int ReadSpeedLimit
		{
			get { return readLimit; }
			set { SetLimit(value, Direction.Read); }
		}

		public int WriteSpeedLimit
		{
			get { return writeLimit; }
			set { SetLimit(value, Direction.Write); }
		}

		private int GetBlockSize(long bytesPerSecond, int minSize, int maxSize)
		{
			// Rates above int.MaxValue skip the loop, which could otherwise double i past int
			// range.
			if (bytesPerSecond > int.MaxValue)
				return maxSize;

			// Aims for about four blocks per second: returns the smallest doubling of minSize that
			// reaches a quarter of the rate, capped at maxSize. For 102400 bytes/s the quarter is
			// 25600, giving 32768.
			bytesPerSecond /= 4;
			for (int i = minSize; i < maxSize; i *= 2)
			{
				if (i >= bytesPerSecond)
					return i;
			}

			return maxSize;
		}

		private void SetLimit(int value, Direction direction)
		{
			if (value < 0)
				throw ExceptionFactory.ArgumentOutOfRange("value", value, "Argument is out of range of valid values.");

			// Both 0 and int.MaxValue switch the limiter off, and the getter then reports 0.
			if (value == 0 || value == int.MaxValue)
			{
				if (direction == Direction.Read)
				{
					// disable limiter
					readLimit = 0;
					readNextTime = readInterval = 0;
					readBlockSize = MaxReadBlockSize;
				}
				if (direction == Direction.Write)
				{
					// disable limiter
					writeLimit = 0;
					writeNextTime = writeInterval = 0;
					writeBlockSize = MaxWriteBlockSize;
				}
			}
			else
			{
				long bytesPerSecond;
				if (direction == Direction.Read)
				{
					// enable limiter
					readLimit = value;
					// The limit is in KiB per second; for example, 100 gives 102400 bytes per
					// second.
					bytesPerSecond = value * 1024;
					readBlockSize = GetBlockSize(bytesPerSecond, MinBlockSize, MaxReadBlockSize);
					// Times are in milliseconds scaled by 0xFFFFFFFF to keep fractions in integer
					// arithmetic. With a 32768-byte block at 102400 bytes/s this gives 320 scaled
					// milliseconds per block.
					readInterval = 1000 * readBlockSize * 0xFFFFFFFFL / bytesPerSecond;
					readNextTime = Environment.TickCount * 0xFFFFFFFFL;
				}
				if (direction == Direction.Write)
				{
					writeLimit = value;
					bytesPerSecond = value * 1024;
					writeBlockSize = GetBlockSize(bytesPerSecond, MinBlockSize, MaxWriteBlockSize);
					writeInterval = 1000 * writeBlockSize * 0xFFFFFFFFL / bytesPerSecond;
					writeNextTime = Environment.TickCount * 0xFFFFFFFFL;
				}
			}
		}

		private long WaitForSlot(Direction direction)
		{
			long nextTime;
			if (direction == Direction.Read)
				nextTime = readNextTime;
			else if (direction == Direction.Write)
				nextTime = writeNextTime;
			else
				return 0;

			// A next time of 0 means the limiter is off, so the caller gets 0 without sleeping.
			if (nextTime == 0)
				return 0;

			for (; ; )
			{
				// compute delta in 64-bit aritmethic
				long now = Environment.TickCount * 0xFFFFFFFFL;
				long delta = nextTime - now;

				if (delta <= 0)
					return now;

				// Sleeps one millisecond less than the whole milliseconds left, then checks the
				// time again so it does not wake late.
				System.Threading.Thread.Sleep(Math.Max((int)(delta / 0xFFFFFFFFL) - 1, 0));
			}
		}

		private void AdvanceTime(Direction direction, long now, int transferred, int blockSize)
		{
			long nextTime;
			long interval;

			if (direction == Direction.Read)
			{
				nextTime = readNextTime;
				interval = readInterval;
			}
			else if (direction == Direction.Write)
			{
				nextTime = writeNextTime;
				interval = writeInterval;
			}
			else
			{
				return;
			}

			// skip limiter
			if (interval == 0)
			{
				return;
			}

			// A short transfer costs only its share of a block. For example, 16384 bytes of a
			// 32768-byte block at 320 ms advance the schedule by 160 ms.
			interval = (interval * transferred) / blockSize;

			nextTime += interval;

			// skip unused time if current time is significantly greater
			if ((now - nextTime) / 0xFFFFFFFFL > 500)
			{
				nextTime = now + interval;
			}

			if (direction == Direction.Read)
			{
				readNextTime = nextTime;
			}

			if (direction == Direction.Write)
			{
				writeNextTime = nextTime;
			}
		}

		public ThrottledStream(Stream inner)
		{
			this.inner = inner;
		}

		public override bool CanRead
		{
			get { return inner.CanRead; }
		}

		public override bool CanSeek
		{
			get { return inner.CanSeek; }
		}

		public override bool CanWrite
		{
			get { return inner.CanWrite; }
		}

		public override long Length
		{
			get { return inner.Length; }
		}

		public override long Position
		{
			get { return inner.Position; }
			set { inner.Position = value; }
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			return inner.Seek(offset, origin);
		}

		public override void SetLength(long value)
		{
			inner.SetLength(value);
		}

		public override void Flush()
		{
			inner.Flush();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			// Once the inner stream has returned 0, it is not read again; later calls return 0
			// straight away.
			if (endOfStream || count == 0)
			{
				return 0;
			}

			if (readLimit == 0)
			{
				int bytesRead = inner.Read(buffer, offset, count);
				if (bytesRead == 0)
				{
					endOfStream = true;
				}
				return bytesRead;
			}

			int totalRead = 0; // pocet precitanych bytu

			// When throttled, the loop keeps reading block by block until count is filled or the
			// inner stream ends, so one call can block across several time slots.
			while (count > 0)
			{
				long time_now = WaitForSlot(Direction.Read);

				// velikost bloku
				int size = Math.Min(count, readBlockSize);

				int readed = inner.Read(buffer, offset, size);
				offset += readed;
				count -= readed;
				totalRead += readed;

				if (readed == 0)
				{
					endOfStream = true;
					break;
				}

				AdvanceTime(Direction.Read, time_now, readed, readBlockSize);
			}

			return totalRead;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (count == 0)
			{
				return;
			}

			if (writeLimit == 0)
			{
				inner.Write(buffer, offset, count);
				return;
			}

			while (count > 0)
			{
				long time_now = WaitForSlot(Direction.Write);

				// velikost bloku
				int size = Math.Min(count, writeBlockSize);

				// Each block waits for its slot before being written, so a large buffer is written
				// in paced pieces of at most writeBlockSize.
				inner.Write(buffer, offset, size);
				offset += size;
				count -= size;

				AdvanceTime(Direction.Write, time_now, size, writeBlockSize);
			}
		}

		protected override void DisposeCore()
		{
			base.DisposeCore();
			// The wrapper owns the inner stream, so disposing it also closes the inner stream.
			inner.Close();
		}
	}

	#endregion

	#region "FtpTraversalContext"

	/// <summary>
	/// Custom TraversalContext for FTP.
	/// </summary>
	internal class FtpTraversalContext : TraversalContext
	{
		/// <summary>
		/// Returned by the Separators override in place of the base class's separators.
		/// </summary>
		char[] separators; // override of base Separators

		public FtpTraversalContext(Rebex.IO.FileSet fileSet) : base(fileSet)
		{
		}

		public FtpTraversalContext(char[] separators, string path, Rebex.IO.TraversalMode mode, Rebex.IO.TransferAction action, bool flag) : base(flag)
		{
			this.separators = separators;
			base.Initialize(path, mode, action);
			// Path filters built by this constructor match names regardless of letter case.
			base.PathFilter.IsCaseSensitive = false;
		}

		protected override char[] Separators
		{
			get { return separators; }
		}

		protected override string PathSeparator
		{
			// Paths built by this context always use forward slashes, whatever the local platform
			// uses.
			get { return "/"; }
		}
	}

	#endregion
}
