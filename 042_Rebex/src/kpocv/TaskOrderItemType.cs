using System;
using System.Xml;

namespace kpocv
{
	/// <summary>
	/// XML serialization class for <b>TaskOrderItemType</b> element in <c>http://schemas.microsoft.com/exchange/services/2006/types</c> namespace.
	/// </summary>
	internal class TaskOrderItemType : fvppn
	{
		/// <summary>
		/// Gets an <see cref="TaskOrderItemType"/> object from the specified key and uri.
		/// </summary>
		/// <param name="localName">Key.</param>
		/// <param name="namespaceUri">Uri.</param>
		/// <returns>Instance of <see cref="TaskOrderItemType"/> that has corresponding <paramref name="localName"/> and <paramref name="namespaceUri"/>.</returns>
		public static TaskOrderItemType GetInstance(string localName, string namespaceUri)
		{
			// Instances are shared per key "namespaceUri/localName". For example, "Order" in the
			// types namespace gives ".../types/Order". A new instance is created and registered
			// only when the lookup misses.
			TaskOrderItemType myObject = pokac.bbqqi<TaskOrderItemType>(namespaceUri + "/" + localName);
			if (myObject == null)
			{
				myObject = new TaskOrderItemType(localName, namespaceUri);
				pokac.ftzza(myObject);
			}

			return myObject;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="TaskOrderItemType"/> class with specified values.
		/// </summary>
		/// <param name="localName">Tag (local) name of the element.</param>
		/// <param name="namespaceUri">Tag (local) namespace uri of the element.</param>
		public TaskOrderItemType(string localName, string namespaceUri) : base(localName,namespaceUri) { }


		

		/// <summary>
		/// Saves the current value to specified xml writer.
		/// </summary>
		/// <param name="writer">Xml writer to save value into.</param>
		/// <param name="value">Value to save.</param>
		public void Save(XmlWriter writer, wwbsc value)
		{
			// With no wrapper name, the Order element is written directly into the caller's
			// current element.
			if (this.qarpm != null)
			{
				writer.WriteStartElement(fvdbg.nzycz(this.yimww), this.qarpm, this.yimww);
			}
			dwurg.daohh(writer, value.irmsc, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ywiat.czckd);
			// This tests the same field as the start so that start and end elements stay paired.
			if (this.qarpm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
