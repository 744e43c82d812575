/*
 * Declares contracts for a tree of nodes and a byte-array decoder, plus two flag enums; it
 * contains no behavior, only the shapes that implementations must follow.
 */
using System;
using System.Collections.Generic;
namespace irekm {
    /// <summary>
    /// A node is itself enumerable over INode values, alongside GetChildren, which can also filter
    /// by node type.
    /// </summary>
    internal interface INode : IEnumerable<INode> {
        utjsb FileSystem { get; }
        string Name { get; }
        string Path { get; }
        string FullName { get; }
        mdmns NodePath { get; }
        lreex NodeType { get; }
        INode Parent { get; }
        bool IsDirectory { get; }
        bool IsFile { get; }
        bool IsRoot { get; }
        bool Exists { get; }
        long Length { get; }
        ppqjv TimeInfo { get; }
        zqqdl Attributes { get; }
        bool IsHidden { get; }
        object Tag { get; set; }
        bxufc Context { get; }
        IEnumerable<INode> GetChildren();
        IEnumerable<INode> GetChildren(lreex nodeType);
        ndsaf GetContent(bbgim contentType);
        /// <summary>
        /// Refresh and the operations below it return an INode rather than void, so calls can be
        /// chained.
        /// </summary>
        INode Refresh();
        INode Delete();
        INode Rename(string newName);
        INode CopyTo(INode target);
        INode MoveTo(INode target);
        INode SetContent(ndsaf content);
        INode SetTimeInfo(ppqjv timeInfo);
        INode SetAttributes(zqqdl attributes);
        bool Validate();
        INode Apply(jzvei change);
        bool Any(Func<INode, bool> predicate);
    }
    [Flags]
    internal enum NodeOptions {
        None = 0,
        Base = 1,
        /// <summary>
        /// Extended is 3, Base (1) plus bit 2, and Full is 5, Base plus bit 4, so both include Base
        /// but Full lacks Extended's extra bit.
        /// </summary>
        Extended = 3,
        Full = 5
    }
    internal interface IDecoder {
        wvewx Decode(byte[] data);
    }
    [Flags]
    public enum KeyUses {
        DigitalSignature = 128,
        NonRepudiation = 64,
        KeyEncipherment = 32,
        DataEncipherment = 16,
        KeyAgreement = 8,
        KeyCertSign = 4,
        CrlSign = 2,
        EncipherOnly = 1,
        /// <summary>
        /// DecipherOnly is 32768, the top bit of a 16-bit value, while the other eight flags fill
        /// the low byte from 128 down to 1.
        /// </summary>
        DecipherOnly = 32768
    }
}
