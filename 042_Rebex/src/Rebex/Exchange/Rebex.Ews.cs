/*
 * Reads XML into typed target objects. Each class pairs the XmlReader walk with one target type
 * through RO<T> and forwards the nodes it accepts to a YBV obtained with YBV.SB(null). Instances
 * are handed out by a static SB method. SB first asks FO.B<T> for one under the given name and
 * constructs a new one, passed to FO.N, only when that lookup returns null. JB follows one order
 * in every class: call GB once when LB(reader) is true, then run a do-while pass that dispatches
 * the current node, calls GB when YB is true, and repeats while FB(reader) returns true. PSV adds
 * its own handling, collecting Members and Owners children into NZT arrays through DBV before
 * deferring all other nodes to its YBV.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Mail;
using Rebex.Net;
using Rebex.Exchange;
namespace Rebex.Exchange
{
        /// <summary>
        /// CBV reads into an AZT target and has no element-specific branches, so every node it
        /// accepts is delegated unchanged to its YBV.
        /// </summary>
        internal class CBV : RO<AZT>
        {
                /// <summary>
                /// Set once in the constructor and reused by every JB call on this instance; JB
                /// does not test it for null before use.
                /// </summary>
                YBV baseReader;
                public CBV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                /// <summary>
                /// Returns the FO.B&lt;CBV&gt;(name) result when it is non-null; only a null result
                /// leads to building a new CBV, which goes to FO.N and is then returned, so the
                /// caller gets a non-null CBV in both cases.
                /// </summary>
                public static CBV SB (string name)
                {
                        CBV instance = FO.B<CBV> (name);
                        if (instance == null) {
                                instance = new CBV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, AZT target)
                {
                        // GB runs at most once here, before the loop, and only when LB(reader)
                        // returns true.
                        if (LB (reader)) {
                                GB (reader);
                        }
                        // A do-while, so the node the reader stands on at entry is examined once
                        // even if FB(reader) would report false at once.
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        // The target is cast to IZT; a null target passes through
                                        // as null, while a non-null object that does not implement
                                        // IZT makes the cast throw InvalidCastException.
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                        }
                        while (FB (reader));
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// QBV is the OZT counterpart; its JB keeps the continuation result in a local flag instead
        /// of calling FB inside the while condition.
        /// </summary>
        internal class QBV : RO<OZT>
        {
                YBV baseReader;
                public QBV (string name) : base (name)
                {
                        // The argument passed to YBV.SB is null whatever name this QBV was created
                        // with.
                        baseReader = YBV.SB (null);
                }
                public static QBV SB (string name)
                {
                        // Lookup comes first; the constructor below runs only when this returns
                        // null.
                        QBV instance = FO.B<QBV> (name);
                        if (instance == null) {
                                instance = new QBV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, OZT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                // Only Element and Attribute node types are delegated; text,
                                // whitespace, comments and end tags fall through to the YB step
                                // without touching the target.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // FB(reader) is evaluated exactly once per pass, after the YB
                                // step; storing it in more behaves the same as writing it in the
                                // while condition.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// HBV reads into a KAT using the same node dispatch as CBV, with only the target type
        /// changed.
        /// </summary>
        internal class HBV : RO<KAT>
        {
                YBV baseReader;
                public HBV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                /// <summary>
                /// Example: a first call with some name finds nothing in FO.B&lt;HBV&gt;, so an HBV
                /// is built and given to FO.N; a later call returns whatever FO.B&lt;HBV&gt; yields
                /// for that name at that time.
                /// </summary>
                public static HBV SB (string name)
                {
                        HBV instance = FO.B<HBV> (name);
                        if (instance == null) {
                                instance = new HBV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, KAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        // Declared outside the do body because a variable declared inside it would
                        // not be in scope for the while condition.
                        bool more;
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        // Because the same reader object is shared, any position
                                        // change baseReader.JB makes is what the YB check and FB
                                        // call below see.
                                        baseReader.JB (reader, (IZT)target);
                                }
                                // YB is read on every pass rather than once, so its value at that
                                // moment decides whether GB runs.
                                if (YB) {
                                        GB (reader);
                                }
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// FBV applies the same node loop to VAT targets.
        /// </summary>
        internal class FBV : RO<VAT>
        {
                YBV baseReader;
                /// <summary>
                /// The name goes straight to the RO&lt;VAT&gt; base constructor; FBV itself stores
                /// only its YBV.
                /// </summary>
                public FBV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static FBV SB (string name)
                {
                        FBV instance = FO.B<FBV> (name);
                        if (instance == null) {
                                instance = new FBV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, VAT target)
                {
                        // LB and GB receive the same reader that the loop then walks, so the first
                        // pass starts wherever GB left it.
                        if (LB (reader)) {
                                GB (reader);
                        }
                        // Trace: if three passes see Element, Whitespace, Element and FB returns
                        // true, true, false, baseReader.JB is called twice and the loop ends after
                        // the third pass.
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                // GB comes after dispatch, so on each pass the current node
                                // reaches baseReader before GB is called.
                                if (YB) {
                                        GB (reader);
                                }
                        }
                        while (FB (reader));
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// MBV handles EAT targets with no element names of its own; element-specific handling
        /// would sit in a branch before the delegation, as PSV shows for Members and Owners.
        /// </summary>
        internal class MBV : RO<EAT>
        {
                YBV baseReader;
                public MBV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                /// <summary>
                /// Returns either the non-null FO.B&lt;MBV&gt; result or a newly constructed MBV,
                /// so the result is not null.
                /// </summary>
                public static MBV SB (string name)
                {
                        MBV instance = FO.B<MBV> (name);
                        if (instance == null) {
                                instance = new MBV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, EAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        do {
                                // Attribute is accepted next to Element, so when the reader is
                                // positioned on an attribute node that node is delegated too.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        // Reader and target are passed on as they are; MBV writes
                                        // nothing to the EAT itself.
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                        }
                        while (FB (reader));
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// BBV is the TAT reader and uses the flag-based loop form.
        /// </summary>
        internal class BBV : RO<TAT>
        {
                YBV baseReader;
                /// <summary>
                /// The base RO&lt;TAT&gt; constructor runs with the name before baseReader is
                /// assigned in the body.
                /// </summary>
                public BBV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static BBV SB (string name)
                {
                        BBV instance = FO.B<BBV> (name);
                        if (instance == null) {
                                instance = new BBV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                /// <summary>
                /// Returns nothing; all results are written into target by baseReader.JB.
                /// </summary>
                public override void JB (XmlReader reader, TAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // The loop ends only when this flag is false after a pass; a pass
                                // is never cut short by it.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// SBV reads WAT targets through the common loop.
        /// </summary>
        internal class SBV : RO<WAT>
        {
                YBV baseReader;
                public SBV (string name) : base (name)
                {
                        // Each SBV requests its YBV during construction, so YBV.SB(null) is called
                        // once for every SBV built.
                        baseReader = YBV.SB (null);
                }
                public static SBV SB (string name)
                {
                        // When FO.B<SBV> returns a non-null instance, no constructor runs and
                        // YBV.SB is not called on this path.
                        SBV instance = FO.B<SBV> (name);
                        if (instance == null) {
                                instance = new SBV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, WAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        // The loop has no pass limit; it stops only when FB(reader) returns false
                        // or a call inside it throws.
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                // When YB is false the pass goes straight on to the FB test.
                                if (YB) {
                                        GB (reader);
                                }
                        }
                        while (FB (reader));
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// RBV is the DAT reader; its structure and call order match CBV.
        /// </summary>
        internal class RBV : RO<DAT>
        {
                YBV baseReader;
                public RBV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static RBV SB (string name)
                {
                        // A null result from FO.B<RBV> is the only case that creates an RBV here.
                        RBV instance = FO.B<RBV> (name);
                        if (instance == null) {
                                instance = new RBV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, DAT target)
                {
                        // LB is consulted once per JB call, not once per pass.
                        if (LB (reader)) {
                                GB (reader);
                        }
                        do {
                                // Nodes of any other type are skipped for this pass but do not end
                                // the loop.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                        }
                        while (FB (reader));
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// PBV reads JAT targets with the flag-based loop form.
        /// </summary>
        internal class PBV : RO<JAT>
        {
                YBV baseReader;
                public PBV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static PBV SB (string name)
                {
                        // The type argument to FO.B selects PBV, so the lookup result is already
                        // typed and needs no cast.
                        PBV instance = FO.B<PBV> (name);
                        if (instance == null) {
                                instance = new PBV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, JAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        // Order inside a pass: dispatch the node, optionally call GB, then ask FB
                        // whether to continue.
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        // For JAT targets this delegation is the only work done.
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// NBV reads YAT targets; like every class here it is internal, so it is not visible
        /// outside its assembly.
        /// </summary>
        internal class NBV : RO<YAT>
        {
                YBV baseReader;
                public NBV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                /// <summary>
                /// Static, so the lookup-or-create step works without an existing NBV.
                /// </summary>
                public static NBV SB (string name)
                {
                        NBV instance = FO.B<NBV> (name);
                        if (instance == null) {
                                instance = new NBV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, YAT target)
                {
                        // If LB(reader) is false, the first pass starts on the reader's current
                        // node without the GB step.
                        if (LB (reader)) {
                                GB (reader);
                        }
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                // GB is called with the same reader as the loop and not with a
                                // subtree.
                                if (YB) {
                                        GB (reader);
                                }
                        }
                        while (FB (reader));
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// XBV reads LAT targets through the common loop.
        /// </summary>
        internal class XBV : RO<LAT>
        {
                /// <summary>
                /// Private by default, as no access modifier is given; only this instance's JB uses
                /// it.
                /// </summary>
                YBV baseReader;
                public XBV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static XBV SB (string name)
                {
                        // No check on name is done here; a null name is passed to FO.B<XBV> and,
                        // if needed, to the constructor as given.
                        XBV instance = FO.B<XBV> (name);
                        if (instance == null) {
                                instance = new XBV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, LAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        do {
                                // A node is delegated at most once per pass; whether the same node
                                // can come up again depends on GB and FB.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                        }
                        while (FB (reader));
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// IBV reads GAT targets with the flag-based loop form.
        /// </summary>
        internal class IBV : RO<GAT>
        {
                YBV baseReader;
                public IBV (string name) : base (name)
                {
                        // Obtained at construction rather than on first use, so a JB call never
                        // triggers YBV.SB.
                        baseReader = YBV.SB (null);
                }
                public static IBV SB (string name)
                {
                        IBV instance = FO.B<IBV> (name);
                        if (instance == null) {
                                instance = new IBV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, GAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                // The local name is read here for every accepted node, but the
                                // decision to delegate rests only on the node type.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // Assigned on every pass, so no earlier value of more can carry
                                // over.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// UBV reads CAT targets; its loop is the same as QBV's.
        /// </summary>
        internal class UBV : RO<CAT>
        {
                YBV baseReader;
                public UBV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static UBV SB (string name)
                {
                        // Example: if FO.B<UBV> returns null, the new UBV is passed to FO.N first
                        // and only then returned.
                        UBV instance = FO.B<UBV> (name);
                        if (instance == null) {
                                instance = new UBV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, CAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                // Both node-type tests read the live reader, so they reflect its
                                // position after LB, GB or earlier passes.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                // If YB is true on every pass, GB is called once per pass,
                                // including the last one before FB returns false.
                                if (YB) {
                                        GB (reader);
                                }
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// ZBV reads QAT targets with FB called directly in the while condition.
        /// </summary>
        internal class ZBV : RO<QAT>
        {
                YBV baseReader;
                public ZBV (string name) : base (name)
                {
                        // The YBV comes from YBV.SB(null) and is never reassigned after
                        // construction.
                        baseReader = YBV.SB (null);
                }
                public static ZBV SB (string name)
                {
                        ZBV instance = FO.B<ZBV> (name);
                        if (instance == null) {
                                instance = new ZBV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, QAT target)
                {
                        // The pre-step is conditional: with LB false, GB is not called before the
                        // loop.
                        if (LB (reader)) {
                                GB (reader);
                        }
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        // The QAT is widened to IZT for this call; baseReader.JB
                                        // sees it only through that type.
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                        }
                        while (FB (reader));
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// ABV reads HAT targets with the inline-condition loop.
        /// </summary>
        internal class ABV : RO<HAT>
        {
                YBV baseReader;
                public ABV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static ABV SB (string name)
                {
                        // The lookup key is the name given to SB, which is also the name passed to
                        // the base constructor if a new ABV is built.
                        ABV instance = FO.B<ABV> (name);
                        if (instance == null) {
                                instance = new ABV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, HAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        // Each pass handles one reader position; FB(reader) decides whether
                        // another pass follows.
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                // GB in this position runs after the node has been handed to
                                // baseReader, never before it within the same pass.
                                if (YB) {
                                        GB (reader);
                                }
                        }
                        while (FB (reader));
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// OBV reads FAT targets with the inline-condition loop.
        /// </summary>
        internal class OBV : RO<FAT>
        {
                YBV baseReader;
                public OBV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static OBV SB (string name)
                {
                        // The FO.B<OBV> call is made on every SB call, including the ones that end
                        // up constructing a new OBV.
                        OBV instance = FO.B<OBV> (name);
                        if (instance == null) {
                                instance = new OBV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, FAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        // Even a reader that FB would immediately report as finished gets one
                        // pass, so the entry node is checked for dispatch.
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        // All accepted nodes go to the same YBV; OBV never picks a
                                        // different reader per element name.
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                        }
                        while (FB (reader));
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// KSV reads MAT targets with the flag-based loop form.
        /// </summary>
        internal class KSV : RO<MAT>
        {
                YBV baseReader;
                public KSV (string name) : base (name)
                {
                        // The null argument means every KSV requests its YBV with the same input.
                        baseReader = YBV.SB (null);
                }
                public static KSV SB (string name)
                {
                        KSV instance = FO.B<KSV> (name);
                        if (instance == null) {
                                instance = new KSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, MAT target)
                {
                        if (LB (reader)) {
                                // This GB call and the one after dispatch are separate; on a given
                                // JB call GB can run once here and once per pass.
                                GB (reader);
                        }
                        bool more;
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // Evaluated after the YB step, so a GB call in this pass happens
                                // before FB is asked.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// VSV reads BAT targets; aside from the type it matches KSV.
        /// </summary>
        internal class VSV : RO<BAT>
        {
                YBV baseReader;
                public VSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static VSV SB (string name)
                {
                        // Result is non-null on both paths: the FO.B<VSV> instance or a newly
                        // built VSV.
                        VSV instance = FO.B<VSV> (name);
                        if (instance == null) {
                                instance = new VSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, BAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                // Element and Attribute are the only types that reach the target
                                // in this reader.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // The loop body runs once before this flag is first consulted.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// ESV reads RAT targets with the flag-based loop form.
        /// </summary>
        internal class ESV : RO<RAT>
        {
                YBV baseReader;
                public ESV (string name) : base (name)
                {
                        // Because this runs in the constructor, an exception from YBV.SB would
                        // surface from SB when it has to build an ESV.
                        baseReader = YBV.SB (null);
                }
                public static ESV SB (string name)
                {
                        ESV instance = FO.B<ESV> (name);
                        if (instance == null) {
                                instance = new ESV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, RAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                // A text or whitespace node between elements costs a pass with no
                                // delegation.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// TSV reads PAT targets; the loop matches ESV's.
        /// </summary>
        internal class TSV : RO<PAT>
        {
                YBV baseReader;
                public TSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static TSV SB (string name)
                {
                        // Only the FO.B<TSV> lookup decides between reuse and construction; no
                        // other state is consulted.
                        TSV instance = FO.B<TSV> (name);
                        if (instance == null) {
                                instance = new TSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, PAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        // The PAT is passed as IZT; a null PAT is forwarded as
                                        // null without an exception from the cast.
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // FB runs exactly once per pass, so the number of passes is the
                                // number of calls to FB.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// WSV reads NAT targets with the flag-based loop form.
        /// </summary>
        internal class WSV : RO<NAT>
        {
                YBV baseReader;
                public WSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static WSV SB (string name)
                {
                        // SB takes the name only as a lookup and construction key; it does not
                        // inspect its value.
                        WSV instance = FO.B<WSV> (name);
                        if (instance == null) {
                                instance = new WSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, NAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                // The filter is on NodeType alone, so elements of any name are
                                // delegated.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                // Checked after dispatch, so GB can react to the position
                                // baseReader.JB left.
                                if (YB) {
                                        GB (reader);
                                }
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// DSV reads XAT targets with the flag-based loop form.
        /// </summary>
        internal class DSV : RO<XAT>
        {
                YBV baseReader;
                public DSV (string name) : base (name)
                {
                        // The YBV is fetched per DSV instance, not per JB call.
                        baseReader = YBV.SB (null);
                }
                public static DSV SB (string name)
                {
                        DSV instance = FO.B<DSV> (name);
                        if (instance == null) {
                                instance = new DSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, XAT target)
                {
                        // The LB test is the first thing JB does with the reader.
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // When FB returns false on the first pass, the loop has run
                                // exactly once.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// JSV reads IAT targets with FB in the while condition.
        /// </summary>
        internal class JSV : RO<IAT>
        {
                YBV baseReader;
                public JSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static JSV SB (string name)
                {
                        // When the lookup succeeds, the returned object is the one FO.B<JSV> gave,
                        // not a copy made here.
                        JSV instance = FO.B<JSV> (name);
                        if (instance == null) {
                                instance = new JSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, IAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        do {
                                // An XmlReader before its first Read reports NodeType None, which
                                // this test does not accept, so such a node is not delegated.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        // The YB step runs on every pass, whether or not the node
                                        // was delegated.
                                        GB (reader);
                                }
                        }
                        while (FB (reader));
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// YSV reads UAT targets with the flag-based loop form.
        /// </summary>
        internal class YSV : RO<UAT>
        {
                YBV baseReader;
                public YSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static YSV SB (string name)
                {
                        // SB is static and YSV has no other static state, so each call depends
                        // only on FO.B<YSV> and, if needed, FO.N.
                        YSV instance = FO.B<YSV> (name);
                        if (instance == null) {
                                instance = new YSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, UAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                // One dispatch per pass: either the node goes to baseReader or
                                // nothing is done with it.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // Same effect as while (FB(reader)); the flag only separates the
                                // call from the condition.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// LSV reads ZAT targets with FB in the while condition.
        /// </summary>
        internal class LSV : RO<ZAT>
        {
                YBV baseReader;
                public LSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static LSV SB (string name)
                {
                        // A new LSV reaches FO.N before the caller sees it.
                        LSV instance = FO.B<LSV> (name);
                        if (instance == null) {
                                instance = new LSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, ZAT target)
                {
                        // GB is not called before the loop unless LB(reader) is true.
                        if (LB (reader)) {
                                GB (reader);
                        }
                        do {
                                // A closing tag reports EndElement and is not delegated.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                        }
                        while (FB (reader));
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// GSV reads AAT targets with the flag-based loop form.
        /// </summary>
        internal class GSV : RO<AAT>
        {
                YBV baseReader;
                public GSV (string name) : base (name)
                {
                        // Because the name argument is null, every GSV built requests its YBV with
                        // the same input.
                        baseReader = YBV.SB (null);
                }
                public static GSV SB (string name)
                {
                        GSV instance = FO.B<GSV> (name);
                        if (instance == null) {
                                instance = new GSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, AAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                // Both Element and Attribute nodes go down the same path; this
                                // reader does not tell them apart.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // A pass ends here; nothing else in the body affects whether the
                                // loop continues.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// CSV reads OAT targets with the flag-based loop form.
        /// </summary>
        internal class CSV : RO<OAT>
        {
                YBV baseReader;
                public CSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static CSV SB (string name)
                {
                        // Reuse is decided purely by the FO.B<CSV> result being non-null.
                        CSV instance = FO.B<CSV> (name);
                        if (instance == null) {
                                instance = new CSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, OAT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                // The reader is not advanced by this test; only the calls below
                                // can move it.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // The value lives only for the current pass and is reassigned on
                                // the next.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// QSV reads KOT targets with the flag-based loop form.
        /// </summary>
        internal class QSV : RO<KOT>
        {
                YBV baseReader;
                public QSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static QSV SB (string name)
                {
                        // FO.B<QSV> is called with the same name the new QSV would receive.
                        QSV instance = FO.B<QSV> (name);
                        if (instance == null) {
                                instance = new QSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, KOT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        // QSV has no element branches, so the KOT target receives
                                        // only what baseReader.JB writes.
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // Stored before the condition is tested, so FB is called exactly
                                // once per pass.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// HSV reads VOT targets with FB in the while condition.
        /// </summary>
        internal class HSV : RO<VOT>
        {
                YBV baseReader;
                public HSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static HSV SB (string name)
                {
                        // Lookup by name through FO.B<HSV>; construction only follows a null
                        // result.
                        HSV instance = FO.B<HSV> (name);
                        if (instance == null) {
                                instance = new HSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, VOT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        do {
                                // The test uses the reader's current position at the start of each
                                // pass.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        // GB gets the same reader; no subtree reader is created in
                                        // this class.
                                        GB (reader);
                                }
                        }
                        while (FB (reader));
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// FSV reads TOT targets with the flag-based loop form.
        /// </summary>
        internal class FSV : RO<TOT>
        {
                YBV baseReader;
                public FSV (string name) : base (name)
                {
                        // baseReader is not exposed; only JB below reads it.
                        baseReader = YBV.SB (null);
                }
                public static FSV SB (string name)
                {
                        FSV instance = FO.B<FSV> (name);
                        if (instance == null) {
                                instance = new FSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, TOT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                // Accepted nodes go to baseReader whatever their local name.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // The loop repeats while this returns true; a false result ends
                                // JB.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// MSV reads WOT targets with the flag-based loop form.
        /// </summary>
        internal class MSV : RO<WOT>
        {
                YBV baseReader;
                public MSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static MSV SB (string name)
                {
                        // A non-null lookup result skips construction and the FO.N call.
                        MSV instance = FO.B<MSV> (name);
                        if (instance == null) {
                                instance = new MSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, WOT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                // Any other node type is ignored for the target but still followed
                                // by the YB and FB steps.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // Example: FB returning true then false gives two passes, each
                                // with its own YB check.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// BSV reads DOT targets with the flag-based loop form.
        /// </summary>
        internal class BSV : RO<DOT>
        {
                YBV baseReader;
                public BSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static BSV SB (string name)
                {
                        // Construction is lazy per name: a BSV is built only when FO.B<BSV>
                        // returns null.
                        BSV instance = FO.B<BSV> (name);
                        if (instance == null) {
                                instance = new BSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, DOT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        // The DOT is forwarded as IZT; BSV adds no handling of its
                                        // own.
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // Reassigned each pass, so only the last FB result decides
                                // termination.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// SSV reads JOT targets with FB in the while condition.
        /// </summary>
        internal class SSV : RO<JOT>
        {
                YBV baseReader;
                public SSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static SSV SB (string name)
                {
                        // A null FO.B<SSV> result leads to a new SSV, which is returned only after
                        // FO.N has been called with it.
                        SSV instance = FO.B<SSV> (name);
                        if (instance == null) {
                                instance = new SSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, JOT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        do {
                                // Only these two node types lead to a baseReader call in SSV.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                        }
                        while (FB (reader));
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// RSV reads YOT targets; its loop is the same as SSV's.
        /// </summary>
        internal class RSV : RO<YOT>
        {
                YBV baseReader;
                public RSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static RSV SB (string name)
                {
                        // The same name is used for the lookup and for a new RSV's base
                        // constructor.
                        RSV instance = FO.B<RSV> (name);
                        if (instance == null) {
                                instance = new RSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, YOT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        do {
                                // Every pass starts by testing the node type at the reader's
                                // current position.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        // The GB call here is the second GB call site in JB; the
                                        // first is the pre-step guarded by LB.
                                        GB (reader);
                                }
                        }
                        while (FB (reader));
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// PSV reads LOT targets and is the only reader here with element-specific logic: Members
        /// and Owners children are turned into NZT arrays, and every other accepted node goes to
        /// its YBV.
        /// </summary>
        internal class PSV : RO<LOT>
        {
                YBV baseReader;
                /// <summary>
                /// Holds the DBV fetched for the most recent IdentityDetails child; it is null
                /// until the first one and is reassigned from DBV.SB on each one.
                /// </summary>
                DBV identityReader;
                public PSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static PSV SB (string name)
                {
                        PSV instance = FO.B<PSV> (name);
                        if (instance == null) {
                                instance = new PSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, LOT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        // Names are compared with ==, an ordinal and
                                        // case-sensitive match, so a node whose local name is
                                        // members in lower case does not take this branch and goes
                                        // to baseReader instead.
                                        if (elementName == "Members") {
                                                // XmlReader.ReadSubtree returns a reader limited to
                                                // the current element and its descendants; it
                                                // requires the reader to be on an element node and
                                                // throws InvalidOperationException otherwise.
                                                XmlReader membersReader = reader.ReadSubtree ();
                                                // A fresh list per Members element; a second Members
                                                // element in the same LOT builds a new list, and its
                                                // array replaces the first one in target.J.
                                                List<NZT> members = new List<NZT> ();
                                                // HB on membersReader decides whether another pass
                                                // over the subtree runs, and each pass ends with GB
                                                // on membersReader.
                                                while (HB (membersReader)) {
                                                        if (reader.NodeType == XmlNodeType.Element) {
                                                                string childName = membersReader.LocalName;
                                                                // Only IdentityDetails children add entries; any
                                                                // other child name is passed over without being
                                                                // delegated anywhere.
                                                                if (childName == "IdentityDetails") {
                                                                        // DBV.SB is called for each IdentityDetails child
                                                                        // rather than once before the loop.
                                                                        identityReader = DBV.SB ("IdentityDetails");
                                                                        // A nested subtree limits DBV.JB to this one
                                                                        // IdentityDetails element, and the NZT it returns is
                                                                        // appended in document order.
                                                                        members.Add (identityReader.JB (membersReader.ReadSubtree ()));
                                                                        QB (reader, "IdentityDetails");
                                                                }
                                                        }
                                                        GB (membersReader);
                                                }
                                                // Assigned after the subtree is walked; with no
                                                // IdentityDetails children target.J becomes an empty
                                                // array, not null, and two such children give a
                                                // two-element array.
                                                target.J = members.ToArray ();
                                        } else if (elementName == "Owners") {
                                                // Mirrors the Members branch but stores the result
                                                // in target.L instead of target.J.
                                                XmlReader ownersReader = reader.ReadSubtree ();
                                                List<NZT> owners = new List<NZT> ();
                                                while (HB (ownersReader)) {
                                                        if (reader.NodeType == XmlNodeType.Element) {
                                                                string childName = ownersReader.LocalName;
                                                                if (childName == "IdentityDetails") {
                                                                        // Reassigns the same identityReader field used by
                                                                        // the Members branch, so after JB it holds whichever
                                                                        // DBV was fetched last.
                                                                        identityReader = DBV.SB ("IdentityDetails");
                                                                        owners.Add (identityReader.JB (ownersReader.ReadSubtree ()));
                                                                        QB (reader, "IdentityDetails");
                                                                }
                                                        }
                                                        GB (ownersReader);
                                                }
                                                // Replaces whatever target.L held before; Members
                                                // and Owners entries are never merged into one
                                                // array.
                                                target.L = owners.ToArray ();
                                        } else {
                                                // Every other element or attribute reaches
                                                // baseReader; Members and Owners do not, so PSV
                                                // never passes them to its YBV.
                                                baseReader.JB (reader, (IZT)target);
                                        }
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // The outer loop continues from wherever the reader stands after
                                // the branch taken.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// NSV reads GOT targets with the flag-based loop form and no element branches.
        /// </summary>
        internal class NSV : RO<GOT>
        {
                YBV baseReader;
                public NSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static NSV SB (string name)
                {
                        // A non-null FO.B<NSV> result is returned directly, without calling FO.N.
                        NSV instance = FO.B<NSV> (name);
                        if (instance == null) {
                                instance = new NSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, GOT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                // Accepted nodes are delegated; all other node types only pass
                                // through the YB and FB steps.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// XSV reads COT targets; its JB matches NSV's apart from the target type.
        /// </summary>
        internal class XSV : RO<COT>
        {
                YBV baseReader;
                public XSV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static XSV SB (string name)
                {
                        // A new XSV is built only if this lookup returns null.
                        XSV instance = FO.B<XSV> (name);
                        if (instance == null) {
                                instance = new XSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, COT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        // The COT is forwarded as IZT, so a null target reaches
                                        // baseReader.JB as null.
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// ISV reads QOT targets with the flag-based loop form.
        /// </summary>
        internal class ISV : RO<QOT>
        {
                YBV baseReader;
                public ISV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static ISV SB (string name)
                {
                        ISV instance = FO.B<ISV> (name);
                        if (instance == null) {
                                instance = new ISV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, QOT target)
                {
                        if (LB (reader)) {
                                // This pre-loop GB call happens only when LB(reader) is true.
                                GB (reader);
                        }
                        bool more;
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // FB is called once per pass, after the YB step.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// USV reads HOT targets with the flag-based loop form.
        /// </summary>
        internal class USV : RO<HOT>
        {
                YBV baseReader;
                public USV (string name) : base (name)
                {
                        baseReader = YBV.SB (null);
                }
                public static USV SB (string name)
                {
                        // Reuse or construction is decided solely by whether FO.B<USV> returns
                        // null.
                        USV instance = FO.B<USV> (name);
                        if (instance == null) {
                                instance = new USV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, HOT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        // USV adds no handling of its own, so the HOT receives
                                        // only what baseReader.JB writes.
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
namespace Rebex.Exchange
{
        /// <summary>
        /// ZSV reads FOT targets, the last of the readers here, using the same flag-based loop.
        /// </summary>
        internal class ZSV : RO<FOT>
        {
                YBV baseReader;
                public ZSV (string name) : base (name)
                {
                        // Requested once per ZSV with a null name, like every other baseReader
                        // here.
                        baseReader = YBV.SB (null);
                }
                public static ZSV SB (string name)
                {
                        ZSV instance = FO.B<ZSV> (name);
                        if (instance == null) {
                                instance = new ZSV (name);
                                FO.N (instance);
                        }
                        return instance;
                }
                public override void JB (XmlReader reader, FOT target)
                {
                        if (LB (reader)) {
                                GB (reader);
                        }
                        bool more;
                        do {
                                // Only Element and Attribute nodes reach the FOT target.
                                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                                        string elementName = reader.LocalName;
                                        baseReader.JB (reader, (IZT)target);
                                }
                                if (YB) {
                                        GB (reader);
                                }
                                // The loop ends on the first pass where FB(reader) returns false.
                                more = FB (reader);
                        }
                        while (more);
                }
        }
}
