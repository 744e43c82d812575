/*
 * Wraps a non-empty pre-shared key value with a validity flag. It converts implicitly into the
 * Secret or InputKeyingMaterial types used by key derivation, and refuses either conversion when
 * the flag is off.
 */
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
	internal struct Psk
	{
		[ReadOnlyField]
		ArrayView<byte> _pskValue;

		[ReadOnlyField]
		bool _isValid;


		public Psk(ArrayView<byte> pskValue) : this()
		{
			if(pskValue.IsEmpty) throw new System.ArgumentException("pskValue");

			PskValue = pskValue;
			// Only this constructor sets IsValid to true; a default-constructed struct leaves it
			// false, so its conversions throw.
			IsValid = true;
		}

		public bool IsValid
		{
			get { return _isValid; }
			set { _isValid = value; }
		}

		public ArrayView<byte> PskValue
		{
			get { return _pskValue; }
			private set { _pskValue = value; }
		}


		public static implicit operator Secret(Psk psk)
		{
			if(!psk.IsValid) Tls13Tools.ThrowObjectIsNotValid<Psk>();
			
			return new Secret(psk.PskValue);
		}

		public static implicit operator InputKeyingMaterial(Psk psk)
		{
			if (!psk.IsValid) Tls13Tools.ThrowObjectIsNotValid<Psk>();

			return new InputKeyingMaterial(psk.PskValue);
		}
	}
}
