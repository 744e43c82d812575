/*
 * Maps wsdns ids to sjvxd nodes, singly or as sequences. Generic variants narrow the result to a
 * class type implementing sjvxd, and the rest test membership by id or node and return the root
 * element.
 */
using System.Collections.Generic;
using System.Xml.XPath;
namespace ojdnq;
internal interface INodeResolver
{
    IEnumerable<sjvxd> RepelteDordes(IEnumerable<wsdns> ids);
    IEnumerable<TNode> ResolveTypedNodes<TNode>(IEnumerable<wsdns> ids) where TNode : class, sjvxd;
    sjvxd RepelteDorde(wsdns id);
    TNode ResolveTypedNode<TNode>(wsdns id) where TNode : class, sjvxd;
    bool ContainsId(wsdns id);
    bool Contains(sjvxd node);
    IXmlElementNode GetRoot();
}
