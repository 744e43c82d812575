using mzyzs;
using System.Xml;

namespace mzyzs
{
    /// <summary>
    /// Item identifier (a container of a ChangeKey and UniqueId) that writes an item's start date.
    /// </summary>
    internal class StartDateItemId : pibhm
    {
        /// <summary>
        /// Returns a cached instance of <see cref="StartDateItemId"/> or creates and caches a new one.
        /// </summary>
        public static StartDateItemId GetOrCreate(string uid, string changeKey)
        {
			// The lookup key puts the change key first, then the uid, so uid "A" with change key
			// "B" gives "B/A"; a null result means a new instance is created and registered.
			StartDateItemId itemId = skizu.juqcm<StartDateItemId>(changeKey + "/" + uid);
			if (itemId == null)
			{
                itemId = new StartDateItemId(uid, changeKey);
				skizu.hjpzy(itemId);
			}
			return itemId;
        }

        /// <summary>
        /// Creates a new instance of <see cref="StartDateItemId"/>.
        /// </summary>
        public StartDateItemId(string uid, string changeKey)
            : base(uid, changeKey)
        { 
        }

        /// <summary>
        /// Writes the start date of the given item, wrapped in this identifier's element when it has one.
        /// </summary>
        public void WriteStartDate(XmlWriter writer, ubfuz item)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            wdbzi.ammnb(writer, item.yuwuo, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", wdjcc.opdtr);

            // Checks the same condition as the opening element, so an end element is written only
            // when a start element was, keeping the XML balanced.
            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
