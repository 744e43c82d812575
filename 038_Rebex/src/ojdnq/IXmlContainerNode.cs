/*
 * Node that enumerates its children, knows its parent and first child, and reports brlul start and
 * end positions.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.XPath;
namespace ojdnq;
internal interface IXmlContainerNode : sjvxd, IEnumerable<sjvxd>, IEnumerable
{
    sjvxd Parent { get; }
    sjvxd GetFirstChild();
    brlul GetStartPosition();
    brlul GetEndPosition();
}
