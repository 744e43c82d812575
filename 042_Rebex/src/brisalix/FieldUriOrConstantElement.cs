using System.Xml;
using Rebex;

namespace brisalix
{
	/// <summary>
	///Represents the &lt;FieldURIOrConstant&gt; XML element. 
	/// </summary>
	internal class FieldUriOrConstantElement : hwxsq
	{
		/// <summary>
		/// These are set on each Write call, so a shared cached instance keeps whichever helper it
		/// used last.
		/// </summary>
		khvcb _indexedFieldUri;
		omhmb _extendedFieldUri;
		rhsli _fieldUri;
 
		/// <summary>
		/// Returns the cached FieldUriOrConstantElement instance, creating and registering it when needed.
		/// </summary>
		/// <param name="_name">The name of the new FieldUriOrConstantElement value, as a string.</param>
		/// <param name="_namespacePrefix">The namespace prefix of the new FieldUriOrConstantElement value, as a string.</param>
		/// <returns>Returns a FieldUriOrConstantElement value.</returns>
		public static FieldUriOrConstantElement GetInstance(string _name, string _namespacePrefix)
		{
			FieldUriOrConstantElement o;

			o = taooa.wploa<FieldUriOrConstantElement>(_namespacePrefix + "/" + _name);
			if (o == null)
			{
				o = new FieldUriOrConstantElement(_name, _namespacePrefix);
				taooa.ipcex(o);
			}
			return o;
		}
 

		/// <summary>
		/// Creates a new instance of the FieldUriOrConstantElement class with the specified name
		/// and namespace prefix.
		/// </summary>
		/// <param name="name">The name of the element.</param>
		/// <param name="namespacePrefix">The namespace prefix of the element.</param>
		public FieldUriOrConstantElement(string name, string namespacePrefix) : base (name, namespacePrefix)
		{
		}

 
		/// <summary>
		/// Adds the element represented by this FieldUriOrConstantElement instance to the XML document that
		/// is being written by the specified <see cref="System.Xml.XmlWriter"/>.
		/// </summary>
		/// <param name="_writer">The writer to which you want to save.</param>
		/// <param name="_fieldUriOrConstant">The <see cref="mspaz"/> instance that contains
		/// values used to populate the element that is being written.</param>
		public void Write(XmlWriter _writer, mspaz _fieldUriOrConstant)
		{
			if (ncfjp != null)
			{
				_writer.WriteStartElement(eiqvt.mtaps(faczi), ncfjp, faczi);
			}

			// A null lsmqj leaves the wrapper empty, or writes nothing at all when ncfjp is also
			// null.
			if (_fieldUriOrConstant.lsmqj != null)
			{
				// GetType() is an exact match, so a subclass of xhuyb, jsfes or hyria matches none
				// of the three and nothing is written for it. At most one branch runs, since an
				// object has one runtime type.
				if (_fieldUriOrConstant.lsmqj.GetType() == typeof(xhuyb))
				{
					_indexedFieldUri = khvcb.neyqd("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					_indexedFieldUri.vgley(_writer, (xhuyb)_fieldUriOrConstant.lsmqj);
				}
				if (_fieldUriOrConstant.lsmqj.GetType() == typeof(jsfes))
				{
					_extendedFieldUri = omhmb.cqsyr("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					_extendedFieldUri.vgley(_writer, (jsfes)_fieldUriOrConstant.lsmqj);
				}
				if (_fieldUriOrConstant.lsmqj.GetType() == typeof(hyria))
				{
					_fieldUri = rhsli.szolw("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					_fieldUri.vgley(_writer, (hyria)_fieldUriOrConstant.lsmqj);
				}
			}
			// This is paired with the start test above, and both must check the same field.
			if (ncfjp != null)
			{
				_writer.WriteEndElement();
			}

		}

	}
}
