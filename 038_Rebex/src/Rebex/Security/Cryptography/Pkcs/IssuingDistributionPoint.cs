/*
 * Holds the fields of an issuing distribution point: a distribution point name, four boolean flags
 * and a reasons bit string. Every field is optional, and each is created only when its
 * context-tagged element appears during decoding. The getters report false or zero when a field is
 * absent. Save writes back only the present fields, each under its own explicit tag, in tag order
 * 0 to 5.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Asn1;
using Rebex.Security.Certificates;

namespace Rebex.Security.Cryptography.Pkcs
{
	#region IssuingDistributionPoint
	internal class IssuingDistributionPoint : IAsn1Node
	{
		private DistributionPointName _distributionPoint;
		private BooleanNode _onlyContainsUserCerts;
		private BooleanNode _onlyContainsCACerts;
		private BitStringNode _onlySomeReasons;
		private BooleanNode _indirectCRL;
		private BooleanNode _onlyContainsAttributeCerts;

		public DistributionPointName DistributionPoint
		{
			get { return _distributionPoint; }
		}

		public bool OnlyContainsUserCerts
		{
			get
			{
				// An absent flag reads as false, the same as an explicitly encoded false.
				if (_onlyContainsUserCerts == null)
					return false;

				return _onlyContainsUserCerts.ToBoolean();
			}
		}

		public bool OnlyContainsCACerts
		{
			get
			{
				if (_onlyContainsCACerts == null)
					return false;

				return _onlyContainsCACerts.ToBoolean();
			}
		}

		public bool IndirectCRL
		{
			get
			{
				if (_indirectCRL == null)
					return false;

				return _indirectCRL.ToBoolean();
			}
		}

		public bool OnlyContainsAttributeCerts
		{
			get
			{
				if (_onlyContainsAttributeCerts == null)
					return false;

				return _onlyContainsAttributeCerts.ToBoolean();
			}
		}

		public ReasonFlags OnlySomeReasons
		{
			get
			{
				// Without the element no reason bits are set; otherwise the bit string is read as
				// a 16-bit value and cast to the flags.
				if (_onlySomeReasons == null)
					return 0;

				return (ReasonFlags)_onlySomeReasons.ToUInt16();
			}
		}

		#region IAsn1Node Members

		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			// Each 0x10000 | n case matches context tag n, as the tag arguments show. It creates
			// its field and returns a wrapper for that tag, so the field becomes non-null once the
			// tag is seen.
			switch (position)
			{
				case 0x10000 | 0:
					_distributionPoint = new DistributionPointName();
					// Only the distribution point name uses ExplicitNode; tags 1 to 5 use
					// PermissiveExplicitNode.
					return new ExplicitNode(_distributionPoint, 0);

				case 0x10000 | 1:
					_onlyContainsUserCerts = new BooleanNode();
					return new PermissiveExplicitNode(_onlyContainsUserCerts, 1);

				case 0x10000 | 2:
					_onlyContainsCACerts = new BooleanNode();
					return new PermissiveExplicitNode(_onlyContainsCACerts, 2);

				case 0x10000 | 3:
					_onlySomeReasons = new BitStringNode();
					return new PermissiveExplicitNode(_onlySomeReasons, 3);

				case 0x10000 | 4:
					_indirectCRL = new BooleanNode();
					return new PermissiveExplicitNode(_indirectCRL, 4);

				case 0x10000 | 5:
					_onlyContainsAttributeCerts = new BooleanNode();
					return new PermissiveExplicitNode(_onlyContainsAttributeCerts, 5);
			}

			return null;
		}

		void IAsn1Node.Finish()
		{
		}

		void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Node.Save(Asn1Encoder output)
		{
			// The null checks keep absent fields out of the output, so only fields that were
			// decoded or set are written.
			if (_distributionPoint != null)
				output.WriteExplicit(0, _distributionPoint);

			if (_onlyContainsUserCerts != null)
				output.WriteExplicit(1, _onlyContainsUserCerts);

			if (_onlyContainsCACerts != null)
				output.WriteExplicit(2, _onlyContainsCACerts);

			if (_onlySomeReasons != null)
				output.WriteExplicit(3, _onlySomeReasons);

			if (_indirectCRL != null)
				output.WriteExplicit(4, _indirectCRL);

			if (_onlyContainsAttributeCerts != null)
				output.WriteExplicit(5, _onlyContainsAttributeCerts);
		}

		#endregion
	}
	#endregion
}
