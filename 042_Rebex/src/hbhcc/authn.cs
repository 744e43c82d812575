namespace hbhcc
{
	using System.Xml;

	#region authn

	internal class authn : vjmye
	{
		#region Constructor/interning methods

		/// <summary>
		/// Interns this instance (returns an existing and equal intern).
		/// </summary>
		public static new authn nigfh(string xmlns, string name)
		{
			// Lookup key is name, slash, namespace, so each pair reuses one shared instance.
			authn temp = cghzs.izbmr<authn>(name + "/" + xmlns);
			if (temp == null)
			{
				temp = new authn(xmlns, name);
				cghzs.eblxw(temp);
			}

			return temp;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="authn"/> class.
		/// </summary>
		public authn(string xmlns, string name)
			: base(xmlns, name)
		{
		}
		#endregion

		#region Own methods
		public void vuftq(XmlWriter xw, kevfw o)
		{
			if (this.bfjxl != null)
			{
				xw.WriteStartElement(pobox.syisj(uqdqh), this.bfjxl, this.uqdqh);
			}

			qquit.jqjme(xw, o.gpmjr, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", tflpz.zpopa);
			// Same check as the opening, so an end element is written only after a matching start
			// element.
			if (this.bfjxl != null)
			{
				xw.WriteEndElement();
			}
		}
		#endregion
	}
	#endregion
}
