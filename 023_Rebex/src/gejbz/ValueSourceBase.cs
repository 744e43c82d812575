/*
 * Abstract base whose ptgfw override returns the Value property each subclass implements.
 */
namespace gejbz
{
	internal abstract class ValueSourceBase : zpbwe
	{
		public abstract tucwt Value
		{
			get;
		}

		/// <summary>
		/// Both arguments pass unchanged to the zpbwe base constructor.
		/// </summary>
		public ValueSourceBase(rvxix source, uaidv options)
			: base(source, options)
		{
		}

		public override tucwt ptgfw()
		{
			return Value;
		}
	}
}
