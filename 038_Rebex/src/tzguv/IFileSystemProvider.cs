/*
 * File system provider contract whose operations mostly come as pairs, one overload taking a jacts
 * node and one taking a uorln path. Changing calls such as create, rename, copy, move, delete,
 * save and the attribute and time setters return a jacts. Getters return a long length, ugtyi
 * attributes, eximq times, child sequences or a node's path. CopyTo has three overloads and MoveTo
 * four, covering different mixes of node and path.
 */
namespace tzguv;

using System;
using System.Collections.Generic;

internal interface IFileSystemProvider : IPropertyAccessor, ltnrx, IDisposable, oniem
{
    string Name { get; }

    ihaox Capabilities { get; }

    object Tag { get; set; }

    jacts CreateFile(jacts parent, jacts node);
    jacts CreateFile(uorln parent, jacts node);
    jacts Rename(jacts node, string newName);
    jacts Rename(uorln path, string newName);
    jacts CopyTo(jacts source, jacts target);
    jacts CopyTo(jacts source, uorln target);
    jacts CopyTo(uorln source, jacts target);
    jacts MoveTo(jacts source, jacts target);
    jacts MoveTo(uorln source, uorln target);
    jacts MoveTo(uorln source, jacts target);
    jacts MoveTo(jacts source, uorln target);
    jacts Delete(jacts node);
    jacts Delete(uorln path);
    wkapk OpenContent(uorln path, sutjj mode);
    wkapk OpenContent(jacts node, sutjj mode);
    jacts SaveContent(uorln path, wkapk content);
    jacts SaveContent(jacts node, wkapk content);
    jacts SetAttributes(jacts node, ugtyi attributes);
    jacts SetAttributes(uorln path, ugtyi attributes);
    long GetLength(jacts node);
    long GetLength(uorln path);
    ugtyi GetAttributes(jacts node);
    ugtyi GetAttributes(uorln path);
    eximq GetTimes(jacts node);
    eximq GetTimes(uorln path);
    jacts SetTimes(jacts node, eximq times);
    jacts SetTimes(uorln path, eximq times);
    /// <summary>
    /// The kinds filter defaults to NodeKinds.All, which is -1 with every bit set, so callers who
    /// omit it pass every kind bit.
    /// </summary>
    IEnumerable<TNode> GetChildren<TNode>(jacts node, NodeKinds kinds = NodeKinds.All) where TNode : class, jacts;
    IEnumerable<TNode> GetChildren<TNode>(uorln path, NodeKinds kinds = NodeKinds.All) where TNode : class, jacts;
    uorln GetPath(jacts node);
}
