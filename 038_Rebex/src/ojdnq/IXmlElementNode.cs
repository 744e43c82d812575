/*
 * Element node that enumerates child nodes, lists child elements and yxcck attributes, appends
 * children and reaches its owning IXmlNodeDocument.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.XPath;
namespace ojdnq;
internal interface IXmlElementNode : sjvxd, IEnumerable<sjvxd>, IEnumerable
{
    IEnumerable<IXmlElementNode> GetChildElements();
    IEnumerable<yxcck> GetAttributes();
    sjvxd AppendChild(sjvxd child);
    IXmlNodeDocument GetDocument();
}
