using System;
using System.Xml;
using Rebex;
using Rebex.Common;
using Rebex.Net;

namespace Rebex.Net.Ews.Internal
{
	/// <summary>
	/// Represents a remote Exchange resource that writes a start date.
	/// </summary>
	internal class StartDateResource : EwsResource
	{
        #region Creation

        /// <summary>
        /// Gets the resource instance, already existing in the resource repository
        /// or newly created for current session context
        /// if it didn't exists in the repository until now.
        /// </summary>
        /// <param name="id">Remote Exchange Resource ID.</param>
        /// <param name="changeKey">Remote Exchange change key for the specific revision.</param>
        /// <returns>Resource instance.<br/>
        /// - If the required instance already exists in the repository, it will be returned, 
        /// otherwise new instance will be allocated.
        /// </returns>
        public static StartDateResource GetOrCreate(string id, string changeKey)
        {
            // The key joins change key and ID, so each revision of the same resource is cached as
            // its own instance and a new change key never returns an older revision.
            StartDateResource resource = ResourceRepository.Find<StartDateResource>(changeKey + "/" + id);
            if (resource == null)
            {
                resource = new StartDateResource(id, changeKey);
                // Registering the new instance lets later calls with the same ID and change key
                // reuse it.
                ResourceRepository.Add(resource);
            }
            return resource;
        }

        /// <summary>
        /// Initializes new instance of <see cref="StartDateResource"/> class with specified ID and ChangeKey.
        /// </summary>
        /// <param name="id">Remote Exchange Resource ID.</param>
        /// <param name="changeKey">Remote Exchange change key for speicific revision.</param>
        /// <remarks>
        /// Instances can also be obtained using the <see cref="StartDateResource.GetOrCreate(String,String)"/> method.
        /// </remarks>
        public StartDateResource(string id, string changeKey)
            : base(id, changeKey) { }

        #endregion

        #region Write

        /// <summary>
        /// Writes the start date to XML stream.
        /// </summary>
        /// <param name="w">XML writer.</param>
        /// <param name="itemData">Item data holding the start date to be written.</param>
        public void WriteStartDate(XmlWriter w, ItemData itemData)
        {
            // The wrapper element is optional. The matching close below tests the same condition,
            // so the output stays balanced either way.
            if (ElementName != null) { w.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace); }
            // StartDate always uses the fixed types namespace, even when the wrapper uses another
            // one.
            XmlHelper.WriteDate(w, itemData.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", EmptyValueMode.Skip);
            if (ElementName != null) { w.WriteEndElement(); }
        }

        #endregion
	}
}
