using System;
using System.Xml;
using Rebex.Net;
namespace Ews.Requests {
internal class LimitedEntriesRequest : EwsRequest {
/// <summary>
/// Returns the cached instance of <see cref="LimitedEntriesRequest"/> or creates a new one.
/// </summary>
/// <param name="name">Request name.</param>
/// <param name="uri">Server URI.</param>
/// <returns>Instance of EWSRequest.</returns>
public static LimitedEntriesRequest GetOrCreate(string name, string uri)
{
    // The lookup key joins URI and name with a slash, so "srv" and "Find" give "srv/Find"; one
    // instance serves every call with that pair.
    LimitedEntriesRequest cmd = RequestCache.Get<LimitedEntriesRequest>($"{uri}/{name}");
    if (cmd == null)
    {
        cmd = new LimitedEntriesRequest(name, uri);
        RequestCache.Add(cmd);
    }
    return cmd;
}
/// <summary>
/// Initialize a new instance of <see cref="LimitedEntriesRequest"/>.
/// </summary>
/// <param name="name">Request name.</param>
/// <param name="uri">Server URI.</param>
public LimitedEntriesRequest(string name, string uri)
    : base(name, uri)
{
}
/// <summary>
/// Writes the message body to the XmlWriter.
/// </summary>
/// <param name="wr">XmlWriter to which the xml message should be written.</param>
/// <param name="req">Request parameters.</param>
public void WriteBody(XmlWriter wr, LimitedEntriesRequestParameters req)
{
    // With a null ElementName the limit is written without a wrapper; the same test guards the end
    // tag, keeping start and end paired.
    if (ElementName != null)
    {
        wr.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
    }
    // Left out entirely when no limit is set; it uses the types namespace, not NamespaceUri.
    if (req.HasMaxEntriesReturned)
    {
        XmlHelper.WriteElement(wr, req.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ValueFormatters.Int32);
    }
    if (ElementName != null)
    {
        wr.WriteEndElement();
    }
}
}
}
