/*
 * Abstract base whose FW override returns whatever each subclass supplies through XW.
 */
namespace Rebex.Mail.Rtf
{
	internal abstract class FRG : QRG
	{
		public abstract ORG XW { get; }

		public FRG(JRG reader, GIG token) : base(reader, token) { }

		public override ORG FW() { return XW; }

	}
}
