/*
 * Writes two EWS XML elements to an XmlWriter. Each element comes from GetFromCache, which looks
 * up an instance under the key namespace + "/" + id and creates and caches a new one when the
 * lookup returns null. Save then writes the element, wrapping its content in a start and end tag
 * only when the element has a name.
 */
using System.Xml;

namespace Rebex.Ews;

internal class GetConversationItemsElement : BaseElement
{
    public static GetConversationItemsElement GetFromCache(string id, string nsp)
    {
        // For nsp "urn:x" and id "A" the cache key is "urn:x/A", so the same id under a different
        // namespace gets its own instance.
        GetConversationItemsElement getConversationItemsElement = ElementCache.GetFromCache<GetConversationItemsElement>(nsp + "/" + id);
        if (getConversationItemsElement == null)
        {
            getConversationItemsElement = new GetConversationItemsElement(id, nsp);
            ElementCache.AddToCache(getConversationItemsElement);
        }
        return getConversationItemsElement;
    }

    public GetConversationItemsElement(string id, string nsp)
        : base(id, nsp)
    {
    }

    public void Save(XmlWriter writer, GetConversationItemsArgs args)
    {
        // With a null _name no wrapper is written, and the children go into the writer's current
        // element; the matching check below keeps start and end tags balanced.
        if (_name != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(_ns), _name, _ns);
        }
        // MaxEntriesReturned is emitted only when its specified flag is set, so an unset value is
        // left out rather than written as 0.
        if (args._maxEntriesReturnedSpecified)
        {
            XmlHelper.WriteElement(writer, args.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", XmlHelperContentType.Int32);
        }
        if (_name != null)
        {
            writer.WriteEndElement();
        }
    }
}

internal class CreateAttachmentFromUriResponseElement : BaseElement
{
    public static CreateAttachmentFromUriResponseElement GetFromCache(string id, string nsp)
    {
        CreateAttachmentFromUriResponseElement createAttachmentFromUriResponseElement = ElementCache.GetFromCache<CreateAttachmentFromUriResponseElement>(nsp + "/" + id);
        if (createAttachmentFromUriResponseElement == null)
        {
            createAttachmentFromUriResponseElement = new CreateAttachmentFromUriResponseElement(id, nsp);
            ElementCache.AddToCache(createAttachmentFromUriResponseElement);
        }
        return createAttachmentFromUriResponseElement;
    }

    public CreateAttachmentFromUriResponseElement(string id, string nsp)
        : base(id, nsp)
    {
    }

    /// <summary>
    /// The args are not read here, so Save writes an empty element when _name is set and nothing
    /// otherwise.
    /// </summary>
    public void Save(XmlWriter writer, CreateAttachmentFromUriArgs args)
    {
        if (_name != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(_ns), _name, _ns);
        }
        if (_name != null)
        {
            writer.WriteEndElement();
        }
    }
}
