namespace MailInternals
{
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Derived kinds only supply UnderlyingType; GetUnderlyingType always returns that property, so
	/// both report the same element type.
	/// </summary>
	internal abstract class TypedElementBase : ElementBase
	{
		/// <summary>
		/// When overridden in a derived class, gets the underlying <see cref="ElementType"/> type.
		/// </summary>
		public abstract ElementType UnderlyingType { get; }

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TypedElementBase"/> class.
		/// </summary>
		public TypedElementBase(ElementBuffer buf, ElementReader r) : base(buf, r)
		{
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Gets the underlying <see cref="ElementType"/> type.
		/// </summary>
		public override ElementType GetUnderlyingType() => UnderlyingType;

		#endregion
	}
}
