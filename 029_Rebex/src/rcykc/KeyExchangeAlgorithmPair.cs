/*
 * Holds a key exchange method and its parameters as nnqkt<byte> values, set once in the
 * constructor through private setters.
 */
using System;

namespace rcykc
{
	internal class KeyExchangeAlgorithmPair
	{
		private nnqkt<byte> keyExchangeMethod;

		private nnqkt<byte> parameters;

		public KeyExchangeAlgorithmPair(nnqkt<byte> keyExchangeMethod, nnqkt<byte> parameters)
		{
			// Only the method is checked, so the parameters may still arrive with bpsuj set.
			if (keyExchangeMethod.bpsuj)
			{
				throw new ArgumentNullException("keyExchangeMethod");
			}
			KeyExchangeMethod = keyExchangeMethod;
			Parameters = parameters;
		}

		public nnqkt<byte> KeyExchangeMethod
		{
			get
			{
				return keyExchangeMethod;
			}
			private set
			{
				keyExchangeMethod = value;
			}
		}

		public nnqkt<byte> Parameters
		{
			get
			{
				return parameters;
			}
			private set
			{
				parameters = value;
			}
		}

		/// <summary>
		/// Each read returns the current aahot field, with nothing cached here.
		/// </summary>
		public static nnqkt<byte> DefaultMethod => aahot.vtzzf;

		public static nnqkt<byte> AlternateMethod => aahot.fovzo;
	}
}
