/*
 * Keeps one NamedElementUri per namespace and name, creating it on first request, and writes it as
 * an empty XML element in that namespace.
 */
using System.Xml;
namespace ekzwm
{
	#region NamedElementUri
	internal class NamedElementUri : flhhl
	{
		#region Static interface.
		/// <summary>
		/// Retrieve (and create if doesn't exist) static instance of current type.
		/// </summary>
		public static NamedElementUri GetInstance(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name, so "urn:a" and "b" give "urn:a/b".
			NamedElementUri instance = unlnv.ctsjp<NamedElementUri>(namespaceUri + "/" + name);

			if (instance == null)
			{
				instance = new NamedElementUri(name, namespaceUri);
				unlnv.zmwkj(instance);
			}
			return instance;
		}
		#endregion

		#region Instance members.
		public NamedElementUri(string name, string namespaceUri) : base(name, namespaceUri) { }
		public void WriteTo(XmlWriter writer, srtvt context)
		{
			// Writes nothing when wwxre is null, and the matching check below keeps the start and
			// end calls paired.
			if (wwxre != null) writer.WriteStartElement(tnwai.uylbc(epkmj), wwxre, epkmj);

			if (wwxre != null) writer.WriteEndElement();
		}
		#endregion
	}
	#endregion


}
