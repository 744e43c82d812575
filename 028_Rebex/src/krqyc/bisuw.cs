/*
 * Base for messages that carry a fixed type identifier and write themselves through jmclo.
 */
namespace krqyc
{
	abstract class bisuw
	{
		private readonly slale typeId;

		public abstract void jmclo(fzgkq writer);

		public slale hmoue
		{
			get { return typeId; }
		}

		public bisuw(slale typeId)
		{
			this.typeId = typeId;
		}
	}
}
