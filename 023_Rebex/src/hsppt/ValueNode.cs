/*
 * Abstract node base; every concrete subclass must implement Evaluate to produce a uubor.
 */
namespace hsppt
{
	internal abstract class ValueNode : jqjmy

	{
		/// <summary>
		/// Passes both arguments unchanged to the jqjmy base constructor.
		/// </summary>
		public ValueNode(msetw source, xlwzu userData) : base(source, userData)

		{
		}
		public abstract uubor Evaluate();
	}
}
