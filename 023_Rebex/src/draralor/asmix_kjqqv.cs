namespace draralor
{
	#pragma warning disable 1591    // missing XML comment

	/// <summary>
	/// This abstract class represents one-to-many expression in All expression. 
	/// Only objects with sequence container model (in patterns like ELEMENT, elem+) have to inherit the class,
	/// as patterns like ELEMENT* are EmptiableAll and patterns like ELEMENT are SingleChild. 
	/// </summary>
	internal abstract class RepeatableAllExpression : fzgil 
	{
		/// <summary>
		/// The method returns the child readers for undeclared elements.
		/// </summary>
		/// <returns>The collection of the child readers</returns>
		public abstract gfigj GetUndeclaredChildReaders();

		/// <summary>
		/// Only forwards the model and formatting to the base; subclasses must still implement
		/// GetUndeclaredChildReaders.
		/// </summary>
		public RepeatableAllExpression(ixifd model, bjjbk formatting) 
			: base(model, formatting) 
		{
		}
	}

	/// <summary>
	/// This abstract class represents one-to-many expression in All expression. 
	/// Only objects with sequence container model (in patterns like ELEMENT?,elem+,elem2*) have to inherit the class,
	/// as patterns like ELEMENT?,elem* or elem+,elem2* are EmptiableLast and patterns like ELEMENT?,elem are SingleChildSuffix. 
	/// </summary>
	internal abstract class RepeatableSuffixExpression : RepeatableAllExpression 
	{
		/// <summary>
		/// The method returns the suffix child readers collection.
		/// </summary>
		public abstract gfigj SuffixChildReaders {get;}

		/// <summary>
		/// The method returns the suffix child readers collection.
		/// </summary>
		/// <returns>child readers collection for undeclared elements in the parent reader</returns>
		public override gfigj GetUndeclaredChildReaders() 
		{
			// Undeclared elements are read with the suffix part's readers, so subclasses only
			// supply SuffixChildReaders; whatever that property returns, including null or an
			// empty collection, is passed on unchanged.
			return SuffixChildReaders;
		}

		/// <summary>
		/// Adds no state of its own; everything goes to the base constructor.
		/// </summary>
		public RepeatableSuffixExpression(ixifd model, bjjbk formatting) 
			: base(model, formatting) 
		{
		}	
	}

	#pragma warning restore 1591    // missing XML comment
}
