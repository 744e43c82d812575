using System;

namespace txvsw
{
	internal class PrefixedEncoding
	{
		private kqddz<byte> _prefix;
		private kqddz<byte> _name;

		/// <summary>
		/// Initializes a new instance of the <see cref="PrefixedEncoding"/> class.
		/// </summary>
		/// <param name="prefix">The prefix of the encoding.</param>
		/// <param name="name">The name of the encoding.</param>
		public PrefixedEncoding(kqddz<byte> prefix, kqddz<byte> name)
		{
			// Rejects a prefix whose euctc flag is set, so Prefix is never stored in that state;
			// Name gets no such check and is stored as given.
			if (prefix.euctc)
			{
				throw new ArgumentNullException(nameof(prefix));
			}

			this.Prefix = prefix;
			this.Name = name;
		}

		/// <summary>
		/// Gets the prefix of the encoding.
		/// </summary>
		public kqddz<byte> Prefix { get => _prefix; private set => _prefix = value; }

		/// <summary>
		/// Gets the name of the encoding.
		/// </summary>
		public kqddz<byte> Name { get => _name; private set => _name = value; }

		/// <summary>
		/// Each access performs the cast from qwumi.unobc again rather than returning a stored
		/// field.
		/// </summary>
		public static kqddz<byte> UnicodeName => (kqddz<byte>)qwumi.unobc;

		public static kqddz<byte> AnsiName => (kqddz<byte>)qwumi.aupra;
	}
}
