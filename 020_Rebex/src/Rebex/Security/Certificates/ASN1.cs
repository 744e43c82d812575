using System;
using System.IO;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// Root ASN.1 class.
	/// </summary>
	internal abstract class ASN1
	{
		/// <summary>
		/// Determines length of record.
		/// </summary>
		private static int ReadLength(Stream s)
		{
			int value = s.ReadByte();
    
			// Only the short form and the 0x81 and 0x82 long forms are decoded; any other first
			// byte is returned as the length itself, so 0x05 gives 5 and 0x82 0x01 0x2C gives 300.
			switch (value)
			{
				case 0x80: // none
					return -1;
				case 0x81: // one byte
					value = s.ReadByte();
					break;
				case 0x82: // two bytes
					int high = s.ReadByte();
					int low = s.ReadByte();
					if ((high < 0) || (low < 0))
						throw new CertificateException("End of file encountered.");
					value = (high * 256) + low;
					break;
				default:
					break;
			}

			// ReadByte returns -1 at end of stream, which is reported here instead of being taken
			// for an indefinite length.
			if (value < 0)
				throw new CertificateException("End of file encountered.");

			return value;
		}

		/// <summary>
		/// Determines type of record.
		/// </summary>
		private static int ReadType(Stream s)
		{
			int type = s.ReadByte();
			if ((type < 0) || (type > byte.MaxValue))
				throw new CertificateException("End of file encountered.");
			return type;
		}

		/// <summary>
		/// Determines type of record without changing the position in stream.
		/// </summary>
		private static int PeekType(Stream s)
		{
			int type = s.ReadByte();
			if ((type < 0) || (type > byte.MaxValue))
				throw new CertificateException("End of file encountered.");
			// Requires a seekable stream.
			s.Seek(-1, SeekOrigin.Current);
			return type;
		}


		private readonly int _type;

		/// <summary>
		/// Initializes the ASN.1 object.
		/// </summary>
		/// <param name="type">Object type.</param>
		public ASN1(int type)
		{
			_type = type;
		}

		/// <summary>
		/// Object type.
		/// </summary>
		public int Type
		{
			get { return _type; }
		}

		/// <summary>
		/// Reads data from input stream to buffer.
		/// </summary>
		/// <param name="s">Input stream.</param>
		/// <param name="length">Number of bytes to read.</param>
		internal static byte[] ReadData(Stream s, int length)
		{
			byte[] buffer = new byte[length];
			// A single Read must return all bytes; a short read is treated as an error even if
			// more data could follow.
			int ar = s.Read(buffer, 0, length);
			if (ar != length)
				throw new CertificateException("Error reading data.");
			
			return buffer;
		}

		/// <summary>
		/// Parses the ASN.1 data structure.
		/// </summary>
		/// <param name="s">Input stream.</param>
		public static ASN1 Parse(Stream s)
		{
			// Each nesting level recurses, so deeply nested input is turned into a parse error
			// before it can exhaust the stack.
			try
			{
				RuntimeHelpers.EnsureSufficientExecutionStack();
			}
			catch (InsufficientExecutionStackException)
			{
				throw new CertificateException("Error reading data.");
			}

			int type = ReadType(s);
			int length = ReadLength(s);

			// An indefinite length (-1) skips this bound; such records are checked only as their
			// content is read.
			if ((length >= 0) && (length > s.Length - s.Position))
				throw new CertificateException("Error reading data.");

			// Bit 0x20 of the tag marks a constructed record, parsed as nested children; otherwise
			// the content is raw bytes.
			if ((type & 0x20) != 0)
			{
				ASN1Container container = new ASN1Container((byte)type);
				int offset = (int)s.Position;
				// With an indefinite length the loop has no byte limit and stops only at a record
				// of type 0, or fails at end of stream.
				int maxOffset = (length < 0) ? int.MaxValue : (offset + length);

				while (offset < maxOffset)
				{
					// read nested objects
					ASN1 node = Parse(s);

					// null type means EOF
					if ((node is ASN1Data) && (node.Type == 0))
						break;
					
					container.Add(node);
					offset = (int)s.Position;
				}

				// A child that ran past the parent's declared length makes the parent
				// inconsistent, so it is rejected rather than truncated.
				if (offset > maxOffset)
					throw new CertificateException("Error reading data.");
				
				return container;
			}
			else
			{
				if (length < 0)
					throw new CertificateException("Length of data not specified.");

				return new ASN1Data(type, s, length);
			}
		}

		/// <summary>
		/// Parses the ASN.1 data structure.
		/// </summary>
		/// <param name="buffer">Input data.</param>
		/// <param name="offset">Offset of the first byte to parse.</param>
		/// <param name="count">Number of bytes to parse.</param>
		public static ASN1 Parse(byte[] buffer, int offset, int count)
		{
			// Positions in Parse are relative to this stream, so offset does not affect the length
			// checks.
			Stream stream = new MemoryStream(buffer, offset, count);
			return Parse(stream);
		}
	}
	

	/// <summary>
	/// ASN.1 node containing a list of subnodes.
	/// </summary>
	internal class ASN1Container : ASN1
	{
		/// <summary>
		/// List of subnodes.
		/// </summary>
		private readonly ArrayList _nodes = new ArrayList();

		/// <summary>
		/// Initializes the <see cref="ASN1Container" /> instance.
		/// </summary>
		/// <param name="type">ASN.1 type.</param>
		public ASN1Container(byte type) : base(type)
		{	
		}

		/// <summary>
		/// Gets the number of subnodes.
		/// </summary>
		public int Count
		{
			get { return _nodes.Count; }
		}

		/// <summary>
		/// Gets or sets the subnode by its index.
		/// </summary>
		public ASN1 this[int i]
		{
			get { return (ASN1)_nodes[i];  }
			set	{ _nodes[i] = value; }
		}

		/// <summary>
		/// Adds new node and returns its index.
		/// </summary>
		public int Add(ASN1 node)
		{
			return _nodes.Add(node);
		}
	}
	

	/// <summary>
	/// ASN.1 node containing raw data.
	/// </summary>
	internal class ASN1Data : ASN1
	{
		/// <summary>
		/// Raw data.
		/// </summary>
		private readonly byte[] _data = null;

		/// <summary>
		/// Creates the ASN.1 data block from input stream.
		/// </summary>
		/// <param name="type">ASN.1 type.</param>
		/// <param name="stream">Input stream.</param>
		/// <param name="length">Total number of bytes to read.</param>
		public ASN1Data(int type, Stream stream, int length) : base(type)
		{
			_data = ReadData(stream, length);
		}
 
		/// <summary>
		/// Gets the length of data.
		/// </summary>
		public int Length
		{
			get		
			{ 
				if (_data == null)
					return 0;
				return _data.Length; 
			}
		}

		/// <summary>
		/// Gets the reference to the internal buffer.
		/// </summary>
		public byte[] Data
		{
			get { return _data; }
		}
	}
}
