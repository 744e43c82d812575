/*
 * Abstract named part that passes its constructor arguments unchanged to gxcyp.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using Rebex.Mail;
namespace brisalix
{
	abstract class NamedPartBase : gxcyp
	{
		/// <summary>
		/// Subclasses build the tbdcg content here.
		/// </summary>
		public abstract tbdcg CreateContent();
		public NamedPartBase(oyxvu name, zayzy optimize)
			: base(name, optimize)
		{
		}
	}
}
