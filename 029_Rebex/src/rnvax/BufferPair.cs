/*
 * Holds a fixed pair of aesus<byte> values and exposes two static ones cast from htiae.
 */
namespace rnvax
{
	class BufferPair
	{
		private aesus<byte> secondValue;
		private aesus<byte> firstValue;

		public BufferPair(aesus<byte> first, aesus<byte> second)
		{
			// Only first is validated; a first whose virdc is true raises ArgumentNullException,
			// while second is stored unchecked.
			if (first.virdc)
			{
				throw new System.ArgumentNullException(global::ex.fm(56356));
			}
			First = first;
			Second = second;
		}

		public aesus<byte> First
		{
			get
			{
				return firstValue;
			}
			private set
			{
				firstValue = value;
			}
		}

		public aesus<byte> Second
		{
			get
			{
				return secondValue;
			}
			private set
			{
				secondValue = value;
			}
		}

		/// <summary>
		/// Each read recasts htiae.cozgi; nothing is cached.
		/// </summary>
		public static aesus<byte> SharedFirst
		{
			get
			{
				return (aesus<byte>)htiae.cozgi;
			}
		}

		public static aesus<byte> SharedSecond
		{
			get
			{
				return (aesus<byte>)htiae.emtzp;
			}
		}
	}
}
