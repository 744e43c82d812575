using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.IO;

namespace urvgu
{
	/// <summary>
	/// Represents an element whose value is written as the name of an empty XML element.
	/// </summary>
	internal class UseScopeElement : ValueElement
	{
		#region Internal members

		/// <summary>
		/// Returns child <see cref="UseScopeElement"/> object that represents supplied XML element.
		/// </summary>
		public static new UseScopeElement GetElement(string elementName, string parentPath)
		{
			string path = parentPath + "/" + elementName;
			// Elements are shared per full path.
			UseScopeElement element = ElementCache.Get<UseScopeElement>(path);
			if (element == null)
			{
				element = new UseScopeElement(elementName, parentPath);
				ElementCache.Add(element);
			}
			return element;
		}

		/// <summary>
		/// Creates a new <c>UseScopeElement</c> object.
		/// </summary>
		public UseScopeElement(string elementName, string parentPath) : base(elementName, parentPath) 
		{
		}

		public void WriteXml(XmlWriter xw, EwsVersion ews_version)
		{
			// Value becomes the element name; a null value writes nothing.
			if (this.Value != null)
				xw.WriteStartElement(XmlNamespaces.GetPrefix(this.XmlNamespace), this.Value, this.XmlNamespace);

			// The end tag uses the same null check as the start tag, so the writer is never left
			// with an unclosed element.
			if (this.Value != null)
				xw.WriteEndElement();
			return;
		}
		#endregion
	}
}
