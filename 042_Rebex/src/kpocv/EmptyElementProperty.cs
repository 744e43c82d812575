using System.Net.Mail;
using System.Xml;
using kpocv;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;

namespace kpocv
{
	#region EmptyElementProperty information
	/// <summary>
	///	Property definition that is written as an empty element.
	/// </summary>
	#endregion

	internal class  EmptyElementProperty : fvppn
	{
		#region EmptyElementProperty construction
		/// <summary>
		/// Returns existing instance of EmptyElementProperty.
		/// If there is no such instance, create one.
		/// </summary>
		#endregion
		public static EmptyElementProperty GetOrCreate(string name, string parentXPath)
		{
			// Keyed by parent path plus "/" plus name, so one name under two parents gives two
			// instances.
			EmptyElementProperty prop = pokac.bbqqi<EmptyElementProperty>(parentXPath + "/" + name);
			if (prop == null)
			{
				prop = new EmptyElementProperty(name, parentXPath);
				// Registered so later calls with this path reuse it.
				pokac.ftzza(prop);
			}
			return prop;
		}

		#region EmptyElementProperty construction
		public EmptyElementProperty(string name, string parentXPath) : base(name, parentXPath) {}
		#endregion

		#region EmptyElementProperty output
		public void WriteEmptyElement(XmlWriter w, femmj f)
		{
			// Both checks test qarpm, so start and end stay paired; when it is null, nothing is
			// written.
			if (this.qarpm != null)
				w.WriteStartElement(fvdbg.nzycz(this.yimww), this.qarpm, this.yimww);
			if (this.qarpm != null)
				w.WriteEndElement();
		}
		#endregion


	} // class EmptyElementProperty

} // namespace kpocv
