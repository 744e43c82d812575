namespace Rebex.IO
{
	using System;
	using System.Linq;
	using System.IO;

	/// <summary>
	/// Implements <see cref="Stream"/> delegating all calls to abstract function mappings.
	/// </summary>
	internal class DelegateStream : StreamExt
	{
		/// <summary>
		/// A class representing a mapping between original stream functions and this current stream.
		/// </summary>
		public class FunctionMapping
		{
			/// <summary>
			/// Gets or sets flush function implementation.
			/// </summary>
			public Action FlushFunc { get; set; }

			/// <summary>
			/// Gets or sets seek function implementation.
			/// </summary>
			public Func<Int64, SeekOrigin, Int64> SeekFunc { get; set; }

			/// <summary>
			/// Gets or sets set length function implementation.
			/// </summary>
			public Action<Int64> SetLengthFunc { get; set; }

			/// <summary>
			/// Gets or sets read function implementation.
			/// </summary>
			public Func<Byte[], Int32, Int32, Int32> ReadFunc { get; set; }

			/// <summary>
			/// Gets or sets write function implementation.
			/// </summary>
			public Action<Byte[], Int32, Int32> WriteFunc { get; set; }

			/// <summary>
			/// Gets or sets can read function implementation.
			/// </summary>
			public Func<Boolean> CanReadFunc { get; set; }

			/// <summary>
			/// Gets or sets can write function implementation.
			/// </summary>
			public Func<Boolean> CanWriteFunc { get; set; }

			/// <summary>
			/// Gets or sets can seek function implementation.
			/// </summary>
			public Func<Boolean> CanSeekFunc { get; set; }

			/// <summary>
			/// Gets or sets get length function implementation.
			/// </summary>
			public Func<Int64> GetLengthFunc { get; set; }

			/// <summary>
			/// Gets or sets get position function implementation.
			/// </summary>
			public Func<Int64> GetPositionFunc { get; set; }

			/// <summary>
			/// Gets or sets close function implementation.
			/// </summary>
			public Action CloseFunc { get; set; }

			/// <summary>
			/// Gets or sets set position function implementation.
			/// </summary>
			public Action<Int64> SetPositionFunc { get; set; }
		}

		#region Fields, constructors

		/// <summary>
		/// Function mapping.
		/// </summary>
		private readonly FunctionMapping _mapping;

		/// <summary>
		/// Initializes new instance of the <see cref="DelegateStream"/> class.
		/// </summary>
		public DelegateStream(FunctionMapping mapping)
		{
			// The field is assigned before the null check. A null mapping still throws before the
			// constructor returns, so no usable instance ever holds a null mapping.
			_mapping = mapping;

		    if (mapping == null)
		    {
		        throw new ArgumentNullException("mapping");
		    }
		}

		#endregion

		#region Implementation of Properties

		/// <summary>
		/// Gets value indicating whether this stream instance is readable.
		/// </summary>
		public override Boolean CanRead
		{
			get
			{
			    // The Can* flags are evaluated on every access. A mapped function may therefore
			    // report a different answer over the life of the stream, for example after the
			    // wrapped stream is closed.
			    return _mapping.CanReadFunc();
			}
		}

		/// <summary>
		/// Gets value indicating whether this stream instance is seekable.
		/// </summary>
		public override Boolean CanSeek
		{
			get
			{
			    return _mapping.CanSeekFunc();
			}
		}

		/// <summary>
		/// Gets value indicating whether this stream instance is writable.
		/// </summary>
		public override Boolean CanWrite
		{
			get
			{
			    return _mapping.CanWriteFunc();
			}
		}

		/// <summary>
		/// Gets length of this stream instance.
		/// </summary>
		public override Int64 Length
		{
			get
			{
			    // This forwards the call unchanged. A non-seekable wrapped stream raises its own
			    // exception here, not one from this wrapper.
			    return _mapping.GetLengthFunc();
			}
		}

		/// <summary>
		/// Gets or sets position of this stream instance.
		/// </summary>
		public override Int64 Position
		{
			get
			{
			    return _mapping.GetPositionFunc();
			}
		    set
			{
			    // Setting Position calls only SetPositionFunc, not SeekFunc. A transform that
			    // overrides one of them should override the other to keep them consistent.
			    _mapping.SetPositionFunc(value);
			}
		}

		#endregion

		#region Implementation of Methods

		/// <summary>
		/// Clears all buffers for the stream and causes any buffered data to be written to the underlying device.
		/// </summary>
		public override void Flush()
		{
			_mapping.FlushFunc();
		}

		/// <summary>
		/// Sets the position within the current stream.
		/// </summary>
		/// <param name="offset">
		/// A byte offset relative to the origin parameter.
		/// </param>
		/// <param name="origin">
		/// A value of type System.IO.SeekOrigin indicating the reference point used
		/// to obtain the new position.
		/// </param>
		/// <returns>
		/// The new position within the current stream.
		/// </returns>
		public override Int64 Seek(Int64 offset, SeekOrigin origin)
		{
			// The result is returned exactly as the mapped function gives it, so the stated new
			// position depends entirely on that function.
			return _mapping.SeekFunc(offset, origin);
		}

		/// <summary>
		/// Sets the length of the current stream.
		/// </summary>
		/// <param name="value">
		/// The desired length of the current stream in bytes.
		/// </param>
		public override void SetLength(Int64 value)
		{
			_mapping.SetLengthFunc(value);
		}

		/// <summary>
		/// Reads a sequence of bytes from the current stream and advances the position
		/// within the stream by the number of bytes read.
		/// </summary>
		/// <param name="buffer">
		/// An array of bytes. When this method returns, the buffer contains the specified
		/// byte array with the values between offset and (offset + count - 1) replaced
		/// by the bytes read from the current source.
		/// </param>
		/// <param name="offset">
		/// The zero-based byte offset in buffer at which to begin storing the data read
		/// from the current stream.
		/// </param>
		/// <param name="count">
		/// The maximum number of bytes to be read from the current stream.
		/// </param>
		/// <returns>
		/// The total number of bytes read into the buffer. This can be less than the
		/// number of bytes requested if that many bytes are not currently available,
		/// or zero (0) if the end of the stream has been reached.
		/// </returns>
		public override Int32 Read(Byte[] buffer, Int32 offset, Int32 count)
		{
			// Arguments are passed through without validation. Any checks on the buffer bounds
			// come from the mapped function.
			return _mapping.ReadFunc(buffer, offset, count);
		}

		/// <summary>
		/// Writes a sequence of bytes to the current stream and advances the current
		/// position within this stream by the number of bytes written.
		/// </summary>
		/// <param name="buffer">
		/// An array of bytes. This method copies count bytes from buffer to the current
		/// stream.
		/// </param>
		/// <param name="offset">
		/// The zero-based byte offset in buffer at which to begin copying bytes to the
		/// current stream.
		/// </param>
		/// <param name="count">
		/// The number of bytes to be written to the current stream.
		/// </param>
		public override void Write(Byte[] buffer, Int32 offset, Int32 count)
		{
			// Arguments are passed through without validation. Any checks on the buffer bounds
			// come from the mapped function.
			_mapping.WriteFunc(buffer, offset, count);
		}

		/// <summary>
		/// Creates a new wrapper for the <paramref name="stream"/>. The wrapper delegates method calls
		/// to methods in specific <paramref name="stream"/>.
		/// </summary>
		/// <param name="stream">
		/// The instance of the <see cref="Stream"/> to create delegating wrapper for.
		/// </param>
		/// <param name="transformMapping">
		/// An optional function which transforms the default function mapping.
		/// </param>
		/// <returns>
		/// The new instance of the <see cref="DelegateStream"/> class.
		/// </returns>
		public static DelegateStream FromExistingStream(Stream stream, Func<FunctionMapping, FunctionMapping> transformMapping = null)
		{
		    // The stream is checked up front so that a null stream fails immediately, before any
		    // mapping is built.
		    if (stream == null)
		    {
		        throw new ArgumentNullException("stream");
		    }

		    // With no transform given, the identity function leaves the default mapping as built
		    // from the wrapped stream.
		    transformMapping = transformMapping ?? (functionMapping => functionMapping);

			// Each lambda or method group captures the stream itself, so every operation reaches
			// the wrapped stream at the time of the call. The wrapper never keeps its own copy of
			// position, length or capability flags.
			var functionMapping = new FunctionMapping
				{
					CanReadFunc = () => stream.CanRead,
					CanSeekFunc = () => stream.CanSeek,
					CanWriteFunc = () => stream.CanWrite,
					CloseFunc = stream.Close,
					FlushFunc = stream.Flush,
					GetLengthFunc = () => stream.Length,
					GetPositionFunc = () => stream.Position,
					ReadFunc = stream.Read,
					SeekFunc = stream.Seek,
					SetLengthFunc = stream.SetLength,
					SetPositionFunc = position => stream.Position = position,
					WriteFunc = (stream.Write)
				};

		    // The transform may change the mapping in place or return a different instance.
		    // Whatever it returns becomes the mapping, and a null result makes the constructor
		    // throw ArgumentNullException.
		    functionMapping = transformMapping(functionMapping);

            return new DelegateStream(functionMapping);
		}

        /// <inheritdoc />
        protected override void OnClosing()
        {
            // Only the close delegate may be left null, which skips it. Every other mapping
            // function is invoked without a check, so leaving one null makes that operation throw
            // NullReferenceException.
            if (_mapping.CloseFunc != null)
            {
                _mapping.CloseFunc();
            }
        }

		#endregion
	}
}
