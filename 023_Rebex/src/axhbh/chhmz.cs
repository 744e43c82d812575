/*
 * Subclasses supply izdsg through an abstract property, and the overridden wjdsg returns it
 * unchanged.
 */
namespace axhbh
{
	internal abstract class chhmz : efsbh
	{
		public abstract isgwq izdsg { get; }

		public chhmz(qxumv source, hnoog options)
			: base(source, options)
		{
		}
		public override isgwq wjdsg()
		{
			return izdsg;
		}
	}
}
