/*
 * Defines abstract GetValue and hands owner and context unchanged to the mdrhb base constructor.
 */
#pragma warning disable 1591

namespace advmj
{
	internal abstract class ValueProvider : mdrhb
	{
	
		// Methods
		public abstract miqks GetValue();

		// Constructors and destructors
		public ValueProvider(yrqyf owner, fzpbs context) : base(owner, context) { }
	}
}
