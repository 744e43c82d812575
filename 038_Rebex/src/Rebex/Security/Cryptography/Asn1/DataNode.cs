/*
 * Base class for ASN.1 nodes that hold primitive content bytes. A node gets its bytes either up
 * front from a constructor or piece by piece during decoding. In that case Begin clears the
 * buffer, GrowNode appends each chunk, and Finish trims the array to the bytes actually received.
 * Save hands the type and the bytes to the encoder.
 */
using System;
using Rebex.Resources;

namespace Rebex.Security.Cryptography.Asn1
{
	internal abstract class DataNode : DataNodeBase
	{
		private byte[] _value;
		/// <summary>
		/// While decoding, this is the count of valid bytes, which can be less than _value.Length.
		/// </summary>
		private int _length;

		protected DataNode()
			: base(Asn1Type.EOC)
		{
		}

		protected DataNode(Asn1Type type, byte[] data)
			: base(type)
		{
			// The array is stored without copying, so later changes by the caller show in Value.
			_value = data;
			_length = data.Length;
		}

		public byte[] Value
		{
			get { return _value; }
		}

		public override void Begin(Asn1Type type, bool constructed, int position)
		{
			_value = null;
			_length = 0;
			base.Begin(type, constructed, position);
		}

		public override void GrowNode(byte[] buffer, int offset, int count)
		{
			if (_value == null)
			{
				// The first chunk gets an array of exactly its size.
				_value = new byte[count];
			}
			else
			{
				int requiredLength = _length + count;
				if (_value.Length < requiredLength)
				{
					// more roof that necessary to not allocate too often
					int totalLength = Math.Max(_value.Length * 2, requiredLength);

					if (totalLength > 0xfff)
						totalLength = (totalLength | 0xfff) + 1;

					var newValue = new byte[totalLength];
					_value.CopyTo(newValue, 0);
					_value = newValue;
				}
			}
			Array.Copy(buffer, offset, _value, _length, count);
			_length += count;
		}

		public override void Finish()
		{
			if (_value == null)
			{
				_value = new byte[0];
			}
			else if (_value.Length != _length)
			{
				var newValue = new byte[_length];
				Array.Copy(_value, 0, newValue, 0, _length);
				_value = newValue;
			}
		}

		public override int Length
		{
			get { return _length; }
		}

		public override void Save(Asn1Encoder output)
		{
			output.WriteDataNode(Type, _value);
		}

		public byte[] ToBytes()
		{
			return Asn1Encoder.Encode(this);
		}
	}
}
