/*
 * Editable node document in which most operations come twice, taking either an sjvxd node or its
 * wsdns id. GetId turns a node into the id those overloads accept, and the inherited INodeResolver
 * methods map ids back. All edits and setters return an sjvxd.
 */
using System;
using System.Xml.XPath;
namespace ojdnq;
internal interface IXmlNodeDocument : IPropertyAccessor, vvrjf, IDisposable, INodeResolver
{
    string DocumentName { get; }
    blatr Settings { get; }
    /// <summary>
    /// UserState is a read-write untyped slot, unlike the get-only DocumentName and Settings.
    /// </summary>
    object UserState { get; set; }
    sjvxd AppendChild(sjvxd parent, sjvxd child);
    sjvxd AppendChildById(wsdns parentId, sjvxd child);
    sjvxd AppendText(sjvxd parent, string text);
    sjvxd AppendTextById(wsdns parentId, string text);
    sjvxd InsertBefore(sjvxd node, sjvxd reference);
    /// <summary>
    /// InsertBeforeById takes the reference by id, while InsertBeforeFromId takes the inserted node
    /// by id.
    /// </summary>
    sjvxd InsertBeforeById(sjvxd node, wsdns referenceId);
    sjvxd InsertBeforeFromId(wsdns nodeId, sjvxd reference);
    sjvxd InsertAfter(sjvxd node, sjvxd reference);
    /// <summary>
    /// Of the four InsertAfter forms, ByIds takes both as ids, FromId only the inserted node, and
    /// ById only the reference.
    /// </summary>
    sjvxd InsertAfterByIds(wsdns nodeId, wsdns referenceId);
    sjvxd InsertAfterFromId(wsdns nodeId, sjvxd reference);
    sjvxd InsertAfterById(sjvxd node, wsdns referenceId);
    sjvxd Remove(sjvxd node);
    sjvxd RemoveById(wsdns nodeId);
    jwohm GetAttributeById(wsdns nodeId, qvojy name);
    jwohm GetAttribute(sjvxd node, qvojy name);
    sjvxd SetAttributeById(wsdns nodeId, jwohm attribute);
    sjvxd SetAttribute(sjvxd node, jwohm attribute);
    sjvxd SetValue(sjvxd node, xvuzl value);
    sjvxd SetValueById(wsdns nodeId, xvuzl value);
    long GetSize(sjvxd node);
    long GetSizeById(wsdns nodeId);
    xvuzl GetValue(sjvxd node);
    xvuzl GetValueById(wsdns nodeId);
    nndyu GetTimestamp(sjvxd node);
    nndyu GetTimestampById(wsdns nodeId);
    sjvxd SetTimestamp(sjvxd node, nndyu timestamp);
    sjvxd SetTimestampById(wsdns nodeId, nndyu timestamp);
    /// <summary>
    /// When mode is omitted it defaults to vqrrv.wldmc; TNode must be a class implementing sjvxd.
    /// </summary>
    System.Collections.Generic.IEnumerable<TNode> GetDescendants<TNode>(sjvxd node, vqrrv mode = vqrrv.wldmc) where TNode : class, sjvxd;

    System.Collections.Generic.IEnumerable<TNode> GetDescendantsById<TNode>(wsdns nodeId, vqrrv mode = vqrrv.wldmc) where TNode : class, sjvxd;

    wsdns GetId(sjvxd node);
}
