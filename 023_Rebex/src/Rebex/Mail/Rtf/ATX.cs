/*
 * Two abstract layers over KTX: one makes subclasses supply a style through GetStyle, the other
 * answers GetStyle from an abstract Style property.
 */
namespace Rebex.Mail.Rtf
{
	internal abstract class RtfStyledElement : KTX
	{
		#region Accessing

		abstract public LTX GetStyle();
		#endregion

		#region Initalization

		public RtfStyledElement(WTX context, KBX node)
			: base(context, node)
		{

		}
		#endregion
	}

	internal abstract class RtfFixedStyleElement : RtfStyledElement
	{
		#region Accessing

		abstract public LTX Style { get; }

		/// <summary>
		/// Sealing the choice here means subclasses implement only Style.
		/// </summary>
		public override LTX GetStyle()
		{
			return this.Style;
		}

		#endregion

		#region Initalization

		public RtfFixedStyleElement(WTX context, KBX node)
			: base(context, node)
		{
		}

		#endregion
	}
}
