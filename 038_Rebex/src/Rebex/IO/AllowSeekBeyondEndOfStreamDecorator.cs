using System;
using System.Diagnostics;
using System.IO;

namespace Rebex.IO
{
	/// <summary>
	/// Implements a stream decorator that allows seeking to current sink stream length.
	/// Attempts to read beyond EOS will not throw an <see cref="NotSupportedException"/>
	/// as in regular <see cref="Stream"/>, but will instead return EOS (-1 or 0).
	/// </summary>
	internal class AllowSeekBeyondEndOfStreamDecorator : StreamExt
	{
		/// <summary>
		/// Sentinel for a non-seekable inner stream whose end has not yet been seen by a read.
		/// </summary>
		private const Int32 UNKNOWN_LENGTH = -1;

		/// <summary>
		/// Initializes a new instance of the <see cref="AllowSeekBeyondEndOfStreamDecorator"/> class.
		/// </summary>
		/// <param name="innerStream">
		/// The inner stream which will be wrapped and decorated with a pass-trought seek advancement.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// if <paramref name="innerStream"/> is <see langword="null"/>.
		/// </exception>
		public AllowSeekBeyondEndOfStreamDecorator(Stream innerStream, Boolean ownInnerStream)
		{
			if (innerStream == null)
				throw new ArgumentNullException("innerStream");

			Debug.Assert(!(innerStream is AllowSeekBeyondEndOfStreamDecorator), "decorator only has shallow checks, inner type could be same");

			_innerStream = innerStream;
			// A non-seekable stream has no Position to query, so tracking starts at 0.
			_currentPosition = _innerStream.CanSeek ? _innerStream.Position : 0;
			_nonSeekableStreamLength = UNKNOWN_LENGTH;
			_ownStream = ownInnerStream;
		}

		#region Public Core Properties

		/// <summary>
		/// Gets a value indicating whether the current stream supports reading.
		/// </summary>
		public override Boolean CanRead
		{
			get
			{
				return _innerStream.CanRead;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports seeking.
		/// </summary>
		public override Boolean CanSeek
		{
			get
			{
				return _innerStream.CanSeek;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports writing.
		/// </summary>
		public override Boolean CanWrite
		{
			get
			{
				return _innerStream.CanWrite;
			}
		}

		/// <summary>
		/// Gets length in bytes of stream
		/// </summary>
		public override Int64 Length
		{
			get
			{
				return _innerStream.Length;
			}

		}

		/// <summary>
		/// Gets or sets the position within the current stream.
		/// </summary>
		/// <exception cref="NotSupportedException">
		/// The stream does not support seeking.
		/// </exception>
		/// <exception cref="BadConnectionException">
		/// The connection failed while trying to make a request.
		/// </exception>
		public override Int64 Position
		{
			get
			{
				return _currentPosition;
			}
			set
			{
				_innerStream.Position = value;
				// Read back from the inner stream, so this setter does not allow positions past
				// the end; only Seek does.
				_currentPosition = _innerStream.Position;
			}
		}

		#endregion Public Core Properties

		#region Internal Properties

		/// <summary>
		/// Gets the stream being decorated.
		/// </summary>
		/// <remarks>
		/// Method is internal, as we are unable to guarantee client will not break our stream wrapping/unwrapping
		/// or dissolve it in some other way.
		/// </remarks>
		internal Stream OriginalStream
		{
			get
			{
				return _innerStream;
			}
		}

		#endregion Internal Properties

		#region Public Core Methods

		/// <summary>
		/// Reads a byte from the stream and advances the position within the stream by
		/// one byte, or returns -1 if at the end of the stream.
		/// </summary>
		/// <returns>value of the byte read, or -1 if at the end of the stream.</returns>
		/// <exception cref="BadConnectionException">
		/// The connection failed while trying to make a request.
		/// </exception>
		public override Int32 ReadByte()
		{
			// Past the known end, end of stream is reported without touching the inner stream.
			if (!positionInOriginalStreamBoundaries(_currentPosition))
				return -1;

			Int32 result = _innerStream.ReadByte();

			// non-seekable stream returned EOS, update our internal length
			if (result < 0)
			{
				// For a non-seekable stream, the first end of stream fixes its length at the
				// current position.
				_nonSeekableStreamLength = _currentPosition;
				return result;
			}

			_currentPosition++;
			return result;
		}

		/// <summary>
		/// Inherits the base class' Flush() method.
		/// </summary>
		/// <exception cref="BadConnectionException">
		/// The connection failed while trying to make a request.
		/// </exception>
		public override void Flush()
		{
			_innerStream.Flush();
		}

		/// <summary>
		/// Sets the position within the current stream.
		/// </summary>
		/// <param name="offset">A byte offset relative to the origin parameter.</param>
		/// <param name="origin">
		/// A value of type <B>SeekOrigin</B> indicating the reference point
		/// for the new position.
		/// </param>
		/// <returns>The new position within the current stream.</returns>
		/// <exception cref="NotSupportedException">
		/// The stream does not support seeking.
		/// </exception>
		/// <exception cref="BadConnectionException">
		/// The connection failed while trying to make a request.
		/// </exception>
		public override Int64 Seek(Int64 offset, SeekOrigin origin)
		{
			// A non-seekable stream can only be "seeked" to an absolute offset at or beyond its
			// known end. Nothing is read or moved, and later reads report end of stream.
			if (!CanSeek)
			{
				// only special handling is for end of stream (try to seek to length = last position of inner stream)
				if (origin != SeekOrigin.Begin || _nonSeekableStreamLength == UNKNOWN_LENGTH ||
					offset < _nonSeekableStreamLength)
					throw new NotSupportedException();

				_currentPosition = offset;
				return _currentPosition;
			}

			// seekable inner stream, try normal seek but won't allow seeking beyond boundaries (client may seek past EOS since
			// we don't know length of our internal stream.
			var safeSeek = calculateSafeSeekValues(offset, origin);
			_innerStream.Seek(safeSeek.Item1, safeSeek.Item2);
			_currentPosition = safeSeek.Item3;
			return _currentPosition;
		}

		/// <summary>
		/// Sets the length of the current stream.
		/// </summary>
		/// <param name="value">The desired length of the current stream in bytes.</param>
		/// <exception cref="NotSupportedException">
		/// The stream does not support seeking, or the value was smaller than current length.
		/// </exception>
		/// <exception cref="BadConnectionException">
		/// The connection failed while trying to make a request.
		/// </exception>
		public override void SetLength(Int64 value)
		{
			_innerStream.SetLength(value);
			// The length is recorded even for seekable streams, where boundary checks use Length
			// instead.
			_nonSeekableStreamLength = value;
		}

		/// <summary>
		/// Receives a block of data.
		/// </summary>
		/// <param name="buffer">A byte array which will receive the data.</param>
		/// <param name="offset">The offset in given array where data are to be stored.</param>
		/// <param name="count">Maximum number of bytes to receive, starting at the given offset.</param>
		/// <returns>
		/// The actual number of bytes received. May be less than requested in
		/// case of connection failure or stream reaching its end.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// <B>buffer</B> is <B>null</B>.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <B>count</B> or <B>offset</B> is less than zero
		/// or doesn't define valid range in <B>buffer</B>.
		/// </exception>
		/// <exception cref="BadConnectionException">
		/// The connection failed while trying to make a request.
		/// </exception>
		public override Int32 Read(Byte[] buffer, Int32 offset, Int32 count)
		{
			// Returns 0 without calling the inner stream when the position lies beyond the known
			// end.
			if (!positionInOriginalStreamBoundaries(_currentPosition))
				return 0;

			Int32 result = _innerStream.Read(buffer, offset, count);

			// update our length if an eos was reached
			if (result <= 0)
			{
				// Reaching end of stream records the length, so reads after seeking past that
				// point return 0.
				_nonSeekableStreamLength = _currentPosition;
			}
			else
			{
				_currentPosition += result;
			}

			return result;
		}

		/// <summary>
		/// Transmits a block of data.
		/// </summary>
		/// <param name="buffer">
		/// A byte array containing data to send.
		/// </param>
		/// <param name="offset">The offset in the array where data begin.</param>
		/// <param name="count">The number of bytes to be written.</param>
		/// <exception cref="ArgumentNullException">
		/// <B>buffer</B> is <B>null</B>.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <B>count</B> or <B>offset</B> is less than zero
		/// or doesn't define valid range in <B>buffer</B>.
		/// </exception>
		/// <exception cref="BadConnectionException">
		/// The connection failed while trying to make a request.
		/// </exception>
		public override void Write(Byte[] buffer, Int32 offset, Int32 count)
		{
			_innerStream.Write(buffer, offset, count);
			// Extends the known length only after it is already known; an unknown length stays
			// unknown.
			_currentPosition += count;
			if (_nonSeekableStreamLength > UNKNOWN_LENGTH && _currentPosition > _nonSeekableStreamLength)
				_nonSeekableStreamLength = _currentPosition;
		}

		#endregion Public Core Methods

		/// <summary>
		/// Closes the stream, releasing any associated operating-system resources.
		/// </summary>
		protected override void OnClosing()
		{
			base.OnClosing();
			// The inner stream is disposed only when this decorator was given ownership of it.
			if (_ownStream)
				((IDisposable)_innerStream).Dispose();
		}


		/// <summary>
		/// Allows to perform expensive state checks if so induces strong suspicions.
		/// </summary>
		[Conditional("DEBUG")]
		private void checkPositionInvariants()
		{
			if (!CanSeek)
				return;

			positionInOriginalStreamBoundaries(_currentPosition);
		}

		private Boolean positionInOriginalStreamBoundaries(Int64 expectedPosition)
		{
			// For a seekable stream, a position equal to Length is still valid, since it is the
			// end. For a non-seekable stream, any position is valid until the length is known.
			return (CanSeek && expectedPosition <= Length) ||
					(!CanSeek && (_nonSeekableStreamLength == UNKNOWN_LENGTH || !(expectedPosition > _nonSeekableStreamLength)));
		}

		/// <summary>
		/// Calculates safe offset and origin values for stream seek operation so stream is never positioned beyond its end.
		/// </summary>
		/// <param name="offset">
		/// A byte offset relative to the origin parameter.
		/// </param>
		/// <param name="origin">
		/// A value of type SeekOrigin indicating the reference point
		/// for the new position
		/// </param>
		/// <returns>Tuple with new origin and offset and resulting position</returns>
		/// <remarks>
		/// Will return calculation of <see cref="Length"/> + offset (with origin = begin) if calculated position
		/// is outside of current stream boundaries.
		/// </remarks>
		private Tuple<Int64, SeekOrigin, Int64> calculateSafeSeekValues(Int64 offset, SeekOrigin origin)
		{
			Int64 expectedPosition = getExpectedPositionAfterSeek(offset, origin);

			if (!positionInOriginalStreamBoundaries(expectedPosition))
				// position beyond end of stream, seek to end and return ge new position
				return Tuple.Create<Int64, SeekOrigin, Int64>(0, SeekOrigin.End, expectedPosition);

			// this seek operation will not end outside strem bounaries
			return Tuple.Create<Int64, SeekOrigin, Int64>(expectedPosition, SeekOrigin.Begin, expectedPosition);
		}

		private Int64 getExpectedPositionAfterSeek(Int64 offset, SeekOrigin origin)
		{
			// Unknown origins leave the position where it is.
			Int64 result = _currentPosition;
			switch (origin)
			{
				case SeekOrigin.Begin:
					result = offset;
					break;
				case SeekOrigin.Current:
					result += offset;
					break;
				case SeekOrigin.End:
					// End-relative targets use the inner Length. For Length 100 and offset -10,
					// the result is 90.
					result = Length + offset;
					break;
			}

			return result;
		}

		private readonly Stream _innerStream;
		private readonly Boolean _ownStream;
		private Int64 _currentPosition;
		private Int64 _nonSeekableStreamLength;
	}
}
