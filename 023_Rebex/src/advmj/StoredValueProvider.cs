/*
 * Answers GetValue by returning the abstract Value property, so subclasses only need to override
 * Value.
 */
#pragma warning disable 1591

namespace advmj
{
	internal abstract class StoredValueProvider : ValueProvider
	{
	
		// Properties
		public abstract miqks Value { get; }

		// Constructors and destructors
		public StoredValueProvider(yrqyf owner, fzpbs context) : base(owner, context) { }

		// Methods
		public override miqks GetValue() { return Value; }
	}
}
