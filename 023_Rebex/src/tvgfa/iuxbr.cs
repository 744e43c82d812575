/*
 * Abstract base whose emwxw override simply returns the wrjeb each subclass supplies through
 * qbkpa.
 */
using tvgfa;

namespace tvgfa
{
	internal abstract class iuxbr : xlzli
	{
		public abstract wrjeb qbkpa { get; }

		public iuxbr(avgrf source, wehgx options)
			: base(source, options)
		{
		}

		public override wrjeb emwxw()
		{
			return qbkpa;
		}
	}
}
