/*
 * Holds one TLS cipher suite with its jsesn and qdczk values and three boolean flags, all set by
 * the constructor and only readable afterwards.
 */
using Rebex;
using Rebex.Net;

namespace qkgxu
{
	internal class CipherSuiteInfo
	{
		private TlsCipherSuite suite;
		private jsesn keyExchange;
		private qdczk cipher;
		private bool firstFlag;
		private bool secondFlag;
		private bool thirdFlag;
		/// <summary>
		/// Passes each argument unchanged to its private setter, with no null checks, so a null
		/// jsesn or qdczk is kept as given.
		/// </summary>
		public CipherSuiteInfo(TlsCipherSuite suite, jsesn keyExchange, qdczk cipher, bool firstFlag, bool secondFlag, bool thirdFlag)
		{
			Suite = suite;
			KeyExchange = keyExchange;
			Cipher = cipher;
			FirstFlag = firstFlag;
			SecondFlag = secondFlag;
			ThirdFlag = thirdFlag;
		}
		public TlsCipherSuite Suite
		{
			get
			{
				return suite;
			}
			// The private setter lets only this class change the value after construction.
			private set
			{
				suite = value;
			}
		}
		public jsesn KeyExchange
		{
			get
			{
				return keyExchange;
			}
			private set
			{
				keyExchange = value;
			}
		}
		public qdczk Cipher
		{
			get
			{
				return cipher;
			}
			private set
			{
				cipher = value;
			}
		}
		public bool FirstFlag
		{
			get
			{
				return firstFlag;
			}
			private set
			{
				firstFlag = value;
			}
		}
		public bool SecondFlag
		{
			get
			{
				return secondFlag;
			}
			private set
			{
				secondFlag = value;
			}
		}
		public bool ThirdFlag
		{
			get
			{
				return thirdFlag;
			}
			private set
			{
				thirdFlag = value;
			}
		}
	}
}
