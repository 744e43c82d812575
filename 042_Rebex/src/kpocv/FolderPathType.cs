using System;
using System.Xml;

namespace kpocv
{
	/// <summary>
	/// XML serialization class for <b>FolderPathType</b> element in <c>http://schemas.microsoft.com/exchange/services/2006/messages</c> namespace.
	/// </summary>
	internal class FolderPathType : fvppn
	{
		private jocit indexedFieldUriSerializer;
		private flvkk extendedFieldUriSerializer;
		private acifd fieldUriSerializer;
		
		/// <summary>
		/// Gets an <see cref="FolderPathType"/> object from the specified key and uri.
		/// </summary>
		/// <param name="localName">Key.</param>
		/// <param name="namespaceUri">Uri.</param>
		/// <returns>Instance of <see cref="FolderPathType"/> that has corresponding <paramref name="localName"/> and <paramref name="namespaceUri"/>.</returns>
		public static FolderPathType GetInstance(string localName, string namespaceUri)
		{
			// Instances are shared per key "namespaceUri/localName". A new one is created and
			// registered only when the lookup misses.
			FolderPathType myObject = pokac.bbqqi<FolderPathType>(namespaceUri + "/" + localName);
			if (myObject == null)
			{
				myObject = new FolderPathType(localName, namespaceUri);
				pokac.ftzza(myObject);
			}

			return myObject;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="FolderPathType"/> class with specified values.
		/// </summary>
		/// <param name="localName">Tag (local) name of the element.</param>
		/// <param name="namespaceUri">Tag (local) namespace uri of the element.</param>
		public FolderPathType(string localName, string namespaceUri) : base(localName,
			namespaceUri) { }
		

		/// <summary>
		/// Saves the current value to specified xml writer.
		/// </summary>
		/// <param name="writer">Xml writer to save value into.</param>
		/// <param name="value">Value to save.</param>
		public void Save(XmlWriter writer, vbvsd value)
		{
			if (this.qarpm != null)
			{
				writer.WriteStartElement(fvdbg.nzycz(this.yimww), this.qarpm, this.yimww);
			}

			// A null path writes no child, so the wrapper, if written, is empty.
			if (null != value.qkfdh)
			{
				// This is an exact type match, not "is". An instance of a derived type matches no
				// branch and writes nothing. At most one branch applies per call.
				if (value.qkfdh.GetType() == typeof(gdqmj))
				{
					// The child name and types namespace are fixed here, whatever namespace the
					// wrapper uses.
					this.indexedFieldUriSerializer = jocit.kabjp("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldUriSerializer.pfrlq(writer, (gdqmj)value.qkfdh);
				}

				if (value.qkfdh.GetType() == typeof(znfrp))
				{
					this.extendedFieldUriSerializer = flvkk.mhrss("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldUriSerializer.pfrlq(writer, (znfrp)value.qkfdh);
				}

				if (value.qkfdh.GetType() == typeof(jmjlh))
				{
					this.fieldUriSerializer = acifd.nxagk("FieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldUriSerializer.pfrlq(writer, (jmjlh)value.qkfdh);
				}
			}

			// Same condition as the start, so the elements stay paired.
			if (this.qarpm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
