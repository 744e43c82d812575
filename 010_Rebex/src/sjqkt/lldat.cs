/*
 * Exposes a vrwal file as a seekable stream while keeping its own position and length, which
 * reads, writes and seeks update from what the file reports or from the counts passed in; the
 * access mode given at construction fixes whether reading and writing are allowed.
 */
using System;
using System.IO;
using Rebex.IO;

namespace sjqkt
{
	internal class lldat : usxzo
	{
		#region Fields

		private readonly bool _canRead;
		private readonly bool _canWrite;
		private readonly vrwal _file;
		private long _length;
		private long _position;
		private eexfk _mode;

		#endregion

		#region Constructors

		/// <exception cref="System.ArgumentNullException"><paramref name="file"/> (<see langword="null" />)</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">Field <paramref name="length"/> was set to an invalid value.</exception>
		public lldat( vrwal file, long length, eexfk multiPage )
		{
			if ( file == null )
				throw new ArgumentNullException( "file" );

			if ( length < 0 )
				throw new ArgumentOutOfRangeException( "length" );

			_file = file;
			viypw = multiPage;
			_position = 0;
			_length = length;
			// Each flag is set only when all its bits appear in the mode.
			_canRead = ( multiPage & eexfk.Read ) == eexfk.Read;
			_canWrite = ( multiPage & eexfk.Write ) == eexfk.Write;
		}

		#endregion

		#region Properties (3) 

		public eexfk viypw
		{
			get { return _mode; }
			private set { _mode = value; }
		}

		public override bool CanRead
		{
			get { return _canRead; }
		}

		public override bool CanSeek
		{
			get { return true; }
		}

		public override bool CanWrite
		{
			get { return _canWrite; }
		}

		public override long Length
		{
			get { return _length; }
		}

		public override long Position
		{
			get { return _position; }
			set
			{
				// The file moves first, so if that call throws the cached position stays as it
				// was.
				_file.aolzi( xonuj.Begin, value );
				_position = value;
			}
		}

		#endregion

		#region Methods

		public override void Flush()
		{
			_file.gnbye();
		}

		public override int Read( byte[] buffer, int offset, int count )
		{
			int read = _file.ukhwn( buffer, offset, count );
			// Advances by the count actually read, not the count requested.
			_position += read;
			return read;
		}

		public override long Seek( long offset, SeekOrigin origin )
		{
			_position = _file.aolzi( ifanl.rmtng( origin ), offset );
			return _position;
		}

		public override void SetLength( long value )
		{
			( ( kpani ) _file ).gqfkb( new gzbjr( ( ItemType? ) null, ( uqgaj? ) null, null, value, null, null, null ) );
			_length = value;
		}

		public override void Write( byte[] buffer, int offset, int count )
		{
			_file.vhgbg( buffer, offset, count );
			_position += count;
			// Writing past the end extends the cached length: at position 8 of length 10, writing
			// 5 bytes makes both 13.
			if ( _position > _length )
				_length = _position;
		}

		protected override void vsoru()
		{
			( ( kpani ) _file ).parpv( true );
			base.vsoru();
		}

		#endregion
	}
}
