using System.Xml;
using Rebex.Net;
namespace Ews.Requests {
internal class EmptyBodyRequest : EwsRequest {
/// <summary>
/// Returns the cached instance of <see cref="EmptyBodyRequest"/> or creates a new one.
/// </summary>
/// <param name="name">Request name.</param>
/// <param name="uri">Server URI.</param>
/// <returns>Instance of EWSRequest.</returns>
public static EmptyBodyRequest GetOrCreate(string name, string uri)
{
    // Same key scheme as the other requests (URI, slash, name); the cached instance is reused for
    // every call with that pair.
    EmptyBodyRequest cmd = RequestCache.Get<EmptyBodyRequest>($"{uri}/{name}");
    if (cmd == null)
    {
        cmd = new EmptyBodyRequest(name, uri);
        RequestCache.Add(cmd);
    }
    return cmd;
}
/// <summary>
/// Initialize a new instance of <see cref="EmptyBodyRequest"/>.
/// </summary>
/// <param name="name">Request name.</param>
/// <param name="uri">Server URI.</param>
public EmptyBodyRequest(string name, string uri)
    : base(name, uri)
{
}
/// <summary>
/// Writes the message body to the XmlWriter.
/// </summary>
/// <param name="wr">XmlWriter to which the xml message should be written.</param>
/// <param name="req">Request parameters.</param>
public void WriteBody(XmlWriter wr, EmptyRequestParameters req)
{
    // Writes only an empty wrapper element, or nothing when ElementName is null; both checks must
    // agree so the writer's elements stay balanced.
    if (ElementName != null)
    {
        wr.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
    }
    if (ElementName != null)
    {
        wr.WriteEndElement();
    }
}
}
}
