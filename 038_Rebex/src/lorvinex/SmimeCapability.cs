/*
 * Holds an object identifier with optional parameters as an ASN.1 sequence. Parameter bytes given
 * to the constructor are decoded once into an AsnAny, and the Parameters property returns that
 * object's data. Encode writes the parameters only when they exist, so a capability without them
 * encodes as a one-element sequence. During decoding, position 0 sets the identifier and position
 * 1 sets the parameters.
 */
using System.Security.Cryptography;

namespace lorvinex
{
	/// <summary>
	/// Represents an ASN.1 structure consisting of an object identifier and optional parameters.
	/// </summary>
	public class SmimeCapability : IAsnObject
	{
		private AsnObjectIdentifier capabilityId;
		private AsnAny parameters;

		internal SmimeCapability()
		{
		}

		public SmimeCapability(ObjectIdentifier oid) : this(oid, (byte[])null)
		{
		}

		public SmimeCapability(ObjectIdentifier oid, byte[] parameters)
		{
			capabilityId = new AsnObjectIdentifier(oid);
			if (parameters != null)
			{
				AsnAny value = new AsnAny();
				AsnHelper.Decode(value, parameters);
				this.parameters = value;
			}
		}

		/// <summary>
		/// Gets the object identifier.
		/// </summary>
		public ObjectIdentifier Oid
		{
			get
			{
				return capabilityId.Oid;
			}
		}

		/// <summary>
		/// Gets raw encoded parameters.
		/// </summary>
		public byte[] Parameters
		{
			get
			{
				if (parameters == null)
				{
					return null;
				}

				return parameters.Data;
			}
		}

		internal SmimeCapability Duplicate()
		{
			SmimeCapability copy = new SmimeCapability();
			// The copy gets the same identifier object by reference, while the parameters go
			// through AsnAny.Clone.
			copy.capabilityId = capabilityId;
			if (parameters != null)
			{
				copy.parameters = parameters.Clone();
			}
			return copy;
		}

		void IAsnObject.BeginDecode(AsnType type, bool constructed, int position)
		{
			AsnHelper.CheckType(AsnType.Sequence, type, constructed);
		}

		IAsnObject IAsnObject.CreateChild(AsnType type, bool constructed, int position)
		{
			switch (position)
			{
				case 0:
					capabilityId = new AsnObjectIdentifier();
					return capabilityId;

				case 1:
					parameters = new AsnAny();
					return parameters;

				default:
					return null;
			}
		}

		void IAsnObject.PutContent(byte[] buffer, int offset, int count)
		{
		}

		void IAsnObject.EndDecode()
		{
			// Parameters are optional, so only a missing identifier counts as an error.
			if (capabilityId == null)
			{
				throw new CryptographicException(Resources.Get(519));
			}
		}

		void IAsnObject.Encode(AsnWriter writer)
		{
			if (parameters == null)
			{
				writer.WriteSequence(new IAsnObject[] { capabilityId });
				return;
			}

			writer.WriteSequence(new IAsnObject[] { capabilityId, parameters });
		}
	}
}
