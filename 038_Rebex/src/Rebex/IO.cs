/*
 * Declares the I/O contracts: closable synchronous and asynchronous streams, socket and async
 * channel readers and writers, buffer pools and processors, a binary data reader, task-completion
 * helpers, and small holders for options, context, services and properties. Synchronous and
 * asynchronous variants are separate interfaces, so a type implements each explicitly.
 */
using System;
using System.Threading.Tasks;

namespace Rebex
{
	internal interface IClosable
	{
		/// <summary>
		/// The abort flag lets a caller pick between closing and aborting through the same method.
		/// IAsyncClosable offers the same choice as CloseAsync.
		/// </summary>
		void Close(bool abort);
		void SetContext(TransferContext context);
	}

	internal interface ISyncStream : IClosable
	{
		long Length { get; }
		int Read(byte[] buffer, int offset, int count);
		void Write(byte[] buffer, int offset, int count);
		/// <summary>
		/// The origin comes before the offset, the reverse of Stream.Seek's parameter order.
		/// </summary>
		long Seek(SeekMode origin, long offset);
		void Flush();
	}

	internal interface IAsyncClosable
	{
		void SetContext(TransferContext context);
		Task CloseAsync(bool abort);
	}

	internal interface IAsyncStream : IAsyncClosable
	{
		long Seek(SeekMode origin, long offset);
		/// <summary>
		/// ReadAsync returns a ValueTask&lt;int&gt;, which must be awaited only once, while
		/// WriteAsync and FlushAsync return Task.
		/// </summary>
		ValueTask<int> ReadAsync(byte[] buffer, int offset, int count);
		Task WriteAsync(byte[] buffer, int offset, int count);
		Task FlushAsync();
	}

	internal interface ISocketChannel
	{
		int Timeout { get; set; }
		/// <summary>
		/// Takes a wait time in microseconds, like Socket.Poll.
		/// </summary>
		bool Poll(int microseconds);
		int Receive(byte[] buffer, int offset, int count);
		int Send(byte[] buffer, int offset, int count);
		void Close();
	}

	/// <summary>
	/// Implements both IDisposable and IAsyncDisposable, so it can be released with either a using
	/// or an await using statement.
	/// </summary>
	internal interface IAsyncReader : IAsyncChannel, IDisposable, IAsyncDisposable
	{
		Task<int> ReadAsync(ArraySegment<byte> buffer);
		Task ShutdownAsync();
	}

	internal interface IAsyncWriter : IAsyncChannel, IDisposable, IAsyncDisposable
	{
		Task<int> WriteAsync(ArraySegment<byte> buffer);
	}

	internal interface IBufferProcessor<T>
	{
		Task ProcessAsync(Func<ArraySegment<T>, object, Task> callback, object state);
	}

	internal interface IByteBuffer
	{
		byte[] ToArray();
		void WriteTo(System.IO.Stream output);
		byte GetByte(long index);
		long Length { get; }
	}

	internal interface IDataReader : IDisposable
	{
		int Remaining { get; }
		int Position { get; set; }
		void Skip(int count);
		byte ReadByte();
		void Read(byte[] buffer, int offset, int count);
		byte[] ReadBytes(int count);
		BufferSegment<byte> ReadSegment(int count);
		byte[] ReadRemaining();
		bool ReadBoolean();
		long ReadInt64();
		ulong ReadUInt64();
		int ReadInt32();
		uint ReadUInt32();
		short ReadInt16();
		ushort ReadUInt16();
		/// <summary>
		/// ReadBlob, ReadNameList, ReadMpint and ReadBoolean have the names of the SSH wire data
		/// types (string, name-list, mpint, boolean).
		/// </summary>
		byte[] ReadBlob();
		string ReadString();
		string ReadAsciiString();
		string[] ReadNameList();
		byte[] ReadMpint();
		string ReadUtf8String();
		BufferSegment<byte> ReadBlobSegment();
		BufferSegment<byte> ReadMpintSegment();
		BufferSegment<byte> ReadBlobInto(BufferSegment<byte> target);
	}

	internal interface IReadOnlyItems<T>
	{
		T this[int index] { get; }
		int Count { get; }
	}

	internal interface IBufferPool<T>
	{
		PooledBuffer<T> Rent(int minimumLength);
		void Return(PooledBuffer<T> buffer);
		T[] RentArray(int minimumLength);
		void ReturnArray(T[] array);
	}

	internal interface ITaskCompleter<T>
	{
		/// <summary>
		/// The Try and Set pairs mirror TaskCompletionSource, where Set* throws if the task is
		/// already completed and Try* returns false instead.
		/// </summary>
		bool TrySetResult(T result, TaskCompletionSource<T> source);
		void SetResult(T result, TaskCompletionSource<T> source);
		bool TrySetException(System.Collections.Generic.IEnumerable<Exception> exceptions, TaskCompletionSource<T> source);
		bool TrySetException(Exception exception, TaskCompletionSource<T> source);
		void SetException(System.Collections.Generic.IEnumerable<Exception> exceptions, TaskCompletionSource<T> source);
		void SetException(Exception exception, TaskCompletionSource<T> source);
		bool TrySetCanceled(TaskCompletionSource<T> source);
		void SetCanceled(TaskCompletionSource<T> source);
	}

	internal interface IPropertyBag
	{
		object GetValue(string name);
		void SetValue(string name, object value);
	}

	internal interface IServiceSource
	{
		TInterface GetService<TInterface>() where TInterface : class;
	}

	internal interface IOptionsHolder
	{
		OptionsSet Options { get; }
	}

	internal interface IContextHolder
	{
		ContextData Context { get; }
	}

	internal interface IClosedState
	{
		bool IsClosed { get; }
	}

	internal interface IOptionalEntry : IEntry
	{
		bool IsEnabled { get; }
	}

	internal interface IEncodable
	{
		byte[] Encode();
	}

	internal delegate TOutput Mapper<TInput, TOutput>(TInput input);

	/// <summary>
	/// default(NamedValue) has IsSet false and Value null.
	/// </summary>
	internal struct NamedValue
	{
		public string Value;
		public bool IsSet;
	}
}
