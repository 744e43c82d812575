/*
 * Fills an AddOrRemoveImContactResponseMessage from XML. It maps no fields itself: each element or
 * attribute node met while stepping through the current level is passed to the fallback
 * ElementReader fetched with a null name.
 */
using System.Xml;

namespace Ews
{
	internal class AddOrRemoveImContactResponseReader : ElementReader<AddOrRemoveImContactResponseMessage>
	{
		
		private ElementReader _anyAttributeReader;
		
		public static AddOrRemoveImContactResponseReader GetInstance(string name)
		{
            var instance = Pool.Get<AddOrRemoveImContactResponseReader>(name);
			if (instance == null)
			{
                instance = new AddOrRemoveImContactResponseReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public AddOrRemoveImContactResponseReader(string name) : 
				base(name)
		{
			this._anyAttributeReader = ElementReader.GetInstance(null);
		}
		
		public override void ReadElement(XmlReader reader, AddOrRemoveImContactResponseMessage o)
		{
			// If IsAtStart reports the start position, the reader is advanced once before the
			// first pass. After each pass it is advanced again only when base.NeedsAdvance is set,
			// and the loop ends when MoveNext returns false.
			if (this.IsAtStart(reader))
			{
				this.AdvanceReader(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) 
						|| (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					this._anyAttributeReader.ReadElement(reader, o);
				}
				if (base.NeedsAdvance)
				{
					this.AdvanceReader(reader);
				}
			}
			while (this.MoveNext(reader));
		}
	}
}
