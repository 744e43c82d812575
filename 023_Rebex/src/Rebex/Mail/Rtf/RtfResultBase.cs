/*
 * Abstract HOI base whose subclasses must produce a WSI result through GetResult.
 */
using Rebex.Mime;

namespace Rebex.Mail.Rtf
{
	internal abstract class RtfResultBase : HOI
	{
		public abstract WSI GetResult();

        public RtfResultBase(QSI context, HEI options)
            : base(context, options)
		{
		}
	}
}
