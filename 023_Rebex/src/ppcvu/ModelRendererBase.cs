/*
 * Declares an abstract renderer whose constructor hands model and formatting to its base.
 */
namespace ppcvu
{
	internal abstract class ModelRendererBase : effeb
	{
		public abstract rvgqw Render();

		public ModelRendererBase(vftmg model, qayad formatting) : base(model, formatting)
		{
		}
	}
}
