using System;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Protocol name generator which delegates to a global generator.
	/// </summary>
	internal class ProtocolNameGenerator : IProtocolNameGenerator
	{
		private readonly IProtocolNameGenerator _globalProtocolNameGenerator;

		/// <summary>
		/// Initializes a new instance using the default global generator.
		/// </summary>
		public ProtocolNameGenerator()
			: this(DefaultProtocolNameGenerator.Instance)
		{
		}

		/// <summary>
		/// Initializes a new instance using the specified global generator.
		/// </summary>
		/// <param name="globalProtocolNameGenerator">The global generator.</param>
		public ProtocolNameGenerator(IProtocolNameGenerator globalProtocolNameGenerator)
		{
			if (globalProtocolNameGenerator == null)
			{
				throw new ArgumentNullException("globalProtocolNameGenerator");
			}

			_globalProtocolNameGenerator = globalProtocolNameGenerator;
		}

		/// <summary>
		/// Generates the protocol name for the specified item.
		/// </summary>
		/// <typeparam name="T">Type of the item.</typeparam>
		/// <param name="item">The item.</param>
		/// <returns>The protocol name.</returns>
		public string GenerateName<T>(T item)
		{
			return _globalProtocolNameGenerator.GenerateName<T>(item);
		}
	}
}
