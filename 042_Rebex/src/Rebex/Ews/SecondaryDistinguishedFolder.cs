using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;

namespace Rebex.Ews
{

/// <summary>
/// Represents a secondary distinguished folder.
/// </summary>
internal class SecondaryDistinguishedFolder : DistinguishedFolderIdBase
{
    /// <summary>
    /// Gets an instance of the <see cref="SecondaryDistinguishedFolder" /> object for the specified folder.
    /// </summary>
    /// <param name="aFolderName">Folder Name</param>
    /// <param name="aPublicFolderShortName">Short name of parent Public folder</param>
    [DebuggerStepThrough()]
    public static SecondaryDistinguishedFolder GetInstance(string aFolderName, string aPublicFolderShortName)
    {
        // Cache key joins the parent short name and folder name with a slash, e.g. "pub" and
        // "Inbox" give "pub/Inbox". A null part concatenates as empty.
        var folderId = FolderIdCache.Find<SecondaryDistinguishedFolder>(String.Concat(aPublicFolderShortName, "/", aFolderName));

        if (folderId == null)
        {
            // On a cache miss, a new instance is created and added to the cache so later lookups
            // can reuse it.
            folderId = new SecondaryDistinguishedFolder(aFolderName, aPublicFolderShortName);
            FolderIdCache.Add(folderId);
        }

        return folderId;
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="SecondaryDistinguishedFolder" /> class.
    /// </summary>
    /// <param name="aFolderName">Folder Name</param>
    /// <param name="aPublicFolderShortName">Short name of parent Public folder</param>
    [DebuggerStepThrough()]
    public SecondaryDistinguishedFolder(string aFolderName, string aPublicFolderShortName) : base(aFolderName, aPublicFolderShortName)
    {
    }

    /// <summary>
    /// Writes the folder element.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never), DebuggerNonUserCode()]
    public void WriteXml(XmlWriter writer, EwsService service)
    {
        // When m_ShortName is null, nothing is written at all.
        if (m_ShortName != null)
        {
            writer.WriteStartElement(EwsElements.GetPrefix(TagName), m_ShortName, TagName);
        }

        // This repeats the start-element condition so every start element gets exactly one
        // matching end.
        if (m_ShortName != null)
        {
            writer.WriteEndElement();
        }
    }
}
}
