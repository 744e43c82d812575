using System;
using System.Xml;
using System.Xml.Serialization;
using Rebex.Net;
using Rebex.Mail;

namespace Rebex.Mail.Ews
{
    /// <summary>
    /// Type: SortResultsType<br />
    /// <br />
    /// The XML element for the SortResultsType is as follows, where Type is replaced by the actual type name:
    /// <code language="XML"><![CDATA[<SortResults>]]></code>
    /// <br />
    /// Schema: types.xsd<br />
    /// Namespace: http://schemas.microsoft.com/exchange/services/2006/types</summary>
    internal class SortResults : ExtensibleSchema
    {
        #region Fields
        /// <summary>
        /// Serializer used for an indexed field path.</summary>
        private IndexedFieldURIElementType m_indexedFieldURI = null;
        
        /// <summary>
        /// Serializer used for an extended field path.</summary>
        private ExtendedFieldURIElementType m_extendedFieldURI = null;
        
        /// <summary>
        /// Serializer used for a plain field path.</summary>
        private FieldURIElementType m_fieldURI = null;
        #endregion
        
        #region Creators
        /// <summary>
        /// Returns the cached SortResults instance for the given name and prefix, creating and caching it when missing.
        /// Since this object is used for the serialization of SortResults, this method is meant to be called internally by infrastructure.</summary>
        /// <param name="name">XmlName</param> 
        /// <param name="prefix">Namespace abbr</param> 
        public static new SortResults Create(string name, string prefix)
        {
            // This uses the same cache key as Order.Create: prefix, slash, name. One instance
            // serves every caller with that pair.
            SortResults _instance = SchemaCache.Retrieve<SortResults>(prefix + "/" + name);
            if (_instance == null)
            {
                _instance = new SortResults(name, prefix);
                SchemaCache.Cache(_instance);
            }
            return _instance;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the SortResults class using default values.</summary>
        /// <param name="name">XmlName</param> 
        /// <param name="prefix">Namespace abbr</param> 
        public SortResults(string name, string prefix)
            : base(name, prefix)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Serializes the given SortResultsType to the writer, using the XML name and namespace prefix of this instance.
        /// This method is meant to be called internally by infrastructure and not meant to be called by user code.</summary>
        /// <param name="writer">XmlWriter</param> 
        /// <param name="sortResults">instance of an SortResultsType</param> 
        public void Serialize(XmlWriter writer, SortResultsType sortResults)
        {
            if (XmlName != null)
            {
                writer.WriteStartElement(EwsUtil.GetFullyQualifiedName(Prefix), XmlName, Prefix);
            }
            
            // A null field path writes nothing inside the wrapper. The result is an empty element,
            // or no output at all when XmlName is null.
            if ((sortResults.FieldURI != null))
            {
                // Each test compares the exact runtime type, so a subclass of these path types
                // matches no branch and is skipped. The three types differ, so at most one branch
                // runs.
                if (sortResults.FieldURI.GetType() == typeof(PathToIndexedFieldType))
                {
                    // The child writer comes from the cache on every call and is kept in a field
                    // shared by all users of this cached instance. Its prefix argument is the full
                    // types namespace, so its cache key is that URI, a slash and the element name.
                    m_indexedFieldURI = IndexedFieldURIElementType.Create("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    m_indexedFieldURI.Serialize(writer, (PathToIndexedFieldType)sortResults.FieldURI);
                }
                
                if (sortResults.FieldURI.GetType() == typeof(PathToExtendedFieldType))
                {
                    m_extendedFieldURI = ExtendedFieldURIElementType.Create("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    m_extendedFieldURI.Serialize(writer, (PathToExtendedFieldType)sortResults.FieldURI);
                }
                
                if (sortResults.FieldURI.GetType() == typeof(PathToUnindexedFieldType))
                {
                    m_fieldURI = FieldURIElementType.Create("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    m_fieldURI.Serialize(writer, (PathToUnindexedFieldType)sortResults.FieldURI);
                }
            }
            
            // This is paired with the start-element test above.
            if (XmlName != null)
            {
                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
