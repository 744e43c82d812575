/*
 * Holds a list of message properties (iuxvx) and keeps three lookup dictionaries in step with it:
 * one entry per tag, a list per lid, and a list per name compared case-insensitively. Each Add
 * method builds a property and sends it through the overridden zcbrb. That method checks for a
 * duplicate tag, files the property in byTag and in the lid or name index chosen by its kind, and
 * then appends it to the base list. Typed reads (GetValue, GetValueStrict, GetTagValue) find
 * properties through the indexers and match them to the requested CLR type by type code. SetValue
 * and SetNamedValue map the CLR type of a value to the matching Add method. RemoveTag and
 * RemoveLid take properties out of the base list and the affected dictionaries, so lookups stop
 * returning them.
 */
using System;
using System.Collections.Generic;
using Rebex.OutlookMessages;
using Rebex.Mail;

namespace shcnf
{
    /// <summary>
    /// Collection of OLE2 properties.
    /// </summary>
    internal class ixoto : kyseg<iuxvx>
    {
        /// <summary>
        /// When true, zcbrb accepts a property whose tag is already in byTag; byTag keeps pointing
        /// at the first such property, and later ones are reachable only through the list and the
        /// lid or name indexes.
        /// </summary>
        private bool allowMultipleTags;
        /// <summary>
        /// Gets or sets whether this collection can contain duplicate PropertyTags.
        /// </summary>
        internal bool AllowMultipleTags
        {
            get { return this.allowMultipleTags; }
            // Changing this after properties were added does not re-check them; it only affects
            // later zcbrb calls.
            set { this.allowMultipleTags = value; }
        }

        /// <summary>
        /// Creates new instance of ole2_prop_collection.
        /// </summary>
        internal ixoto(fxtay owner)
            : this(owner, false)
        {
        }

        /// <summary>
        /// One property per tag, namely the first one added with it, so the tag indexer and
        /// GetTagValue return the earliest property when tags repeat.
        /// </summary>
        private readonly Dictionary<Rebex.Mail.MsgPropertyTag, iuxvx> byTag = new Dictionary<Rebex.Mail.MsgPropertyTag, iuxvx>();
        /// <summary>
        /// Properties of kind iownu, grouped by their qrlxq lid; a lid can hold several properties,
        /// and FindValue picks among them by type code.
        /// </summary>
        private readonly Dictionary<Rebex.Mail.MsgPropertyLid, kyseg<iuxvx>> byLid = new Dictionary<Rebex.Mail.MsgPropertyLid, kyseg<iuxvx>>();
        /// <summary>
        /// Same as byLid for properties of kind xkehv, keyed by qpqqa; OrdinalIgnoreCase makes
        /// "Abc" and "ABC" reach the same list.
        /// </summary>
        private readonly Dictionary<string, kyseg<iuxvx>> byName
            = new Dictionary<string, kyseg<iuxvx>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Creates new instance of ole2_prop_collection.
        /// </summary>
        internal ixoto(fxtay owner, bool allowMultipleTags)
            : base(owner)
        {
            // set collection options
            this.AllowMultipleTags = allowMultipleTags;
        }

        internal bool ContainsTag(Rebex.Mail.MsgPropertyTag tag)
        {
            return this.byTag.ContainsKey(tag);
        }

        internal bool ContainsLid(Rebex.Mail.MsgPropertyLid lid)
        {
            return this.byLid.ContainsKey(lid);
        }

        /// <summary>
        /// Precondition: the tag must be present. The byTag indexer throws KeyNotFoundException
        /// otherwise. Only the property indexed under the tag is removed from the list. It is also
        /// removed from any lid or name list it was added to.
        /// </summary>
        internal void RemoveTag(Rebex.Mail.MsgPropertyTag tag)
        {
            iuxvx prop = this.byTag[tag];

            // remove existing property with the same tag from the collection
            gwxkm.Remove(prop);

            // remove it from dictionary to lower the memory footprint
            this.byTag.Remove(tag);

            // The kind decides which secondary index holds the property, the same mapping zcbrb
            // uses when adding; kind mgwyc has no secondary entry, so nothing more is removed for
            // it.
            if (prop.zyrjd == drkwg.iownu)
                this.RemoveFromIndex(this.byLid, prop.qrlxq, prop);
            else if (prop.zyrjd == drkwg.xkehv)
                this.RemoveFromIndex(this.byName, prop.qpqqa, prop);
        }

        /// <summary>
        /// Rebuilds the key's list without prop, comparing by reference so that another property
        /// with equal contents stays; for example [a, prop, b] becomes a new list [a, b] stored
        /// under the key, while [prop] leaves 0 items and the key is dropped, so ContainsLid then
        /// returns false.
        /// </summary>
        private void RemoveFromIndex<TKey>(Dictionary<TKey, kyseg<iuxvx>> index, TKey key, iuxvx prop)
        {
            kyseg<iuxvx> props;
            // A missing key or a null list means prop was never indexed here, so there is nothing
            // to remove.
            if (!index.TryGetValue(key, out props) || props == null)
                return;

            // The replacement list gets smjrt as its owner, as the lists created in zcbrb do.
            kyseg<iuxvx> rest = new kyseg<iuxvx>(this.smjrt);
            foreach (iuxvx p in props)
                if (!object.ReferenceEquals(p, prop))
                    rest.zcbrb(p);

            if (rest.qdcbc == 0)
                index.Remove(key);
            else
                index[key] = rest;
        }

        /// <summary>
        /// Precondition: the lid must be present, as the byLid indexer throws otherwise. Removed
        /// properties are also removed from byTag where they are the indexed property.
        /// </summary>
        internal void RemoveLid(Rebex.Mail.MsgPropertyLid lid)
        {
            // go through list of properties with specified LID
            kyseg<iuxvx> props = this.byLid[lid];
            // A null list is skipped, but the lid key is still removed below.
            if (props != null)
                foreach (iuxvx prop in props)
                {
                    // Each property leaves gwxkm, the same list RemoveTag removes from.
                    gwxkm.Remove(prop);

                    iuxvx indexed;
                    // byTag is cleared only when it points at this exact object; with
                    // AllowMultipleTags another property may own the tag entry and must stay
                    // reachable.
                    if (this.byTag.TryGetValue(prop.fwpxk, out indexed) && object.ReferenceEquals(indexed, prop))
                        this.byTag.Remove(prop.fwpxk);
                }

            this.byLid.Remove(lid);
        }

        /// <summary>
        /// Strict reads return default(T) when the lid has properties but none of the requested
        /// type, instead of falling back to the first property.
        /// </summary>
        internal T GetValueStrict<T>(Rebex.Mail.MsgPropertyLid lid)
        {
            return this.FindValue<T>(this[lid], default(T), true);
        }

        internal T GetValueStrict<T>(string name)
        {
            return this.FindValue<T>(this[name], default(T), true);
        }

        /// <summary>
        /// Non-strict read: a missing lid gives default(T), and a lid with no matching type gives
        /// the first property's value cast to T.
        /// </summary>
        internal T GetValue<T>(Rebex.Mail.MsgPropertyLid lid)
        {
            return this.FindValue<T>(this[lid], default(T), false);
        }

        internal T GetValue<T>(Rebex.Mail.MsgPropertyLid lid, T defaultValue)
        {
            return this.FindValue<T>(this[lid], defaultValue, false);
        }

        /// <summary>
        /// Name lookups go through byName, so letter case in name is ignored.
        /// </summary>
        internal T GetValue<T>(string name)
        {
            return this.FindValue<T>(this[name], default(T), false);
        }

        internal T GetValue<T>(string name, T defaultValue)
        {
            return this.FindValue<T>(this[name], defaultValue, false);
        }

        /// <summary>
        /// Walks props in list order and returns the value of the first property whose type code
        /// fits T. Example: T = int on a lid holding an Int16 property (code djkeg) and then an
        /// Int32 property (code orpla) skips the first and returns the second.
        /// </summary>
        private T FindValue<T>(kyseg<iuxvx> props, T defaultValue, bool strict)
        {
            // This check comes before the type switch, so an unsupported T returns defaultValue
            // instead of throwing when there is nothing to read.
            if (props == null || props.qdcbc == 0)
                return defaultValue;

            foreach (iuxvx p in props)
            {
                // The dispatch uses the simple type name, so "Int32[]" and "Int32" are distinct
                // cases and any unlisted T throws. The Nullable forms accepted by SetValue have
                // no case here, so reading them by lid or name throws
                // InvalidOperationException.
                switch (typeof(T).Name)
                {
                    case "String":
                        // The String, String[], DateTime and DateTime[] cases test the code
                        // through dqgoa predicates rather than comparing it with one cbevn value.
                        if (dqgoa.prqji(p.ybnsc))
                            return (T)p.vbvtw;
                        break;

                    case "String[]":
                        if (dqgoa.ehzhc(p.ybnsc))
                            return (T)p.vbvtw;
                        break;

                    case "Boolean":
                        if (p.ybnsc == cbevn.xcxwm)
                            return (T)p.vbvtw;
                        break;

                    case "Int16":
                        if (p.ybnsc == cbevn.djkeg)
                            return (T)p.vbvtw;
                        break;

                    case "Int16[]":
                        if (p.ybnsc == cbevn.awlgf)
                            return (T)p.vbvtw;
                        break;

                    case "Int32":
                        if (p.ybnsc == cbevn.orpla)
                            return (T)p.vbvtw;
                        break;

                    case "Int32[]":
                        if (p.ybnsc == cbevn.osrty)
                            return (T)p.vbvtw;
                        break;

                    case "Int64":
                        if (p.ybnsc == cbevn.dzver)
                            return (T)p.vbvtw;
                        break;

                    case "Int64[]":
                        if (p.ybnsc == cbevn.gokwj)
                            return (T)p.vbvtw;
                        break;

                    case "DateTime":
                        if (dqgoa.wlfsq(p.ybnsc))
                            return (T)p.vbvtw;
                        break;

                    case "DateTime[]":
                        if (dqgoa.qnncv(p.ybnsc))
                            return (T)p.vbvtw;
                        break;

                    case "Byte[]":
                        if (p.ybnsc == cbevn.nahpp)
                            return (T)p.vbvtw;
                        break;

                    case "Byte[][]":
                        if (p.ybnsc == cbevn.bopij)
                            return (T)p.vbvtw;
                        break;

                    case "Guid":
                        if (p.ybnsc == cbevn.hvzlk)
                            return (T)p.vbvtw;
                        break;

                    case "Guid[]":
                        if (p.ybnsc == cbevn.bigbl)
                            return (T)p.vbvtw;
                        break;

                    case "Single":
                        if (p.ybnsc == cbevn.oxshi)
                            return (T)p.vbvtw;
                        break;

                    case "Single[]":
                        if (p.ybnsc == cbevn.izktw)
                            return (T)p.vbvtw;
                        break;

                    case "Double":
                        if (p.ybnsc == cbevn.wkzac)
                            return (T)p.vbvtw;
                        break;

                    case "Double[]":
                        if (p.ybnsc == cbevn.klsan)
                            return (T)p.vbvtw;
                        break;

                    default:
                        // Reached on the first property when T has no case, so an unsupported T
                        // throws whenever props is non-empty.
                        throw new InvalidOperationException("Invalid type specified.");
                }
            }

            // no property of the requested type found
            if (strict)
                return defaultValue;

            // Fallback for non-strict reads: the first property's value is cast to T whatever its
            // type code, so a stored value of another type can make this cast throw.
            return (T)props[0].vbvtw;
        }

        internal T GetTagValue<T>(Rebex.Mail.MsgPropertyTag tag)
        {
            return this.GetTagValue<T>(tag, default(T));
        }

        internal T GetTagValue<T>(Rebex.Mail.MsgPropertyTag tag, T defaultValue)
        {
            // byTag holds one property per tag, so no type matching happens here; the value is
            // cast to T directly.
            iuxvx prop = this[tag];

            if (prop == null)
                return defaultValue;

            return (T)prop.vbvtw;
        }

        /// <summary>
        /// Creates, updates or removes the property under tag. A null value removes it, an existing
        /// property gets the new value, and otherwise an Add method is chosen from the CLR type
        /// name of T.
        /// </summary>
        internal void SetValue<T>(Rebex.Mail.MsgPropertyTag tag, T value)
        {
            // if value is null, remove property (or do not add it if it does not exist)
            if (value == null)
            {
                // A Nullable without a value also compares equal to null, so passing an empty int?
                // removes the tag.
                if (!this.ContainsTag(tag))
                    return;

                this.RemoveTag(tag);
                return;
            }

            // try to get property from collection
            iuxvx prop = this[tag];

            // if property exists in collection, set its value
            if (prop != null)
            {
                // Only the value changes: the type code set when the property was created stays,
                // and no property is added, so the indexes need no update.
                prop.vbvtw = value;
                return;
            }

            // get underlying type
            string typeName = typeof(T).Name;

            // create property
            switch (typeName)
            {
                // Each case converts through object because a generic T cannot be cast straight to
                // a concrete type.
                case "String":
                    this.AddString(tag, (string)(object)value);
                    return;

                case "String[]":
                    this.AddStringArray(tag, (string[])(object)value);
                    return;

                case "Boolean":
                    this.AddBoolean(tag, (bool)(object)value);
                    return;

                case "Int16":
                    this.AddInt16(tag, (short)(object)value);
                    return;

                case "Int16[]":
                    this.AddInt16Array(tag, (short[])(object)value);
                    return;

                case "Int32":
                    this.AddInt32(tag, (int)(object)value);
                    return;

                case "Int32[]":
                    this.AddInt32Array(tag, (int[])(object)value);
                    return;

                case "Int64":
                    this.AddInt64(tag, (long)(object)value);
                    return;

                case "Int64[]":
                    this.AddInt64Array(tag, (long[])(object)value);
                    return;

                case "DateTime":
                    this.AddDateTime(tag, (DateTime)(object)value);
                    return;

                case "DateTime[]":
                    this.AddDateTimeArray(tag, (DateTime[])(object)value);
                    return;

                case "Byte[]":
                    this.AddBinary(tag, (byte[])(object)value);
                    return;

                case "Byte[][]":
                    this.AddBinaryArray(tag, (byte[][])(object)value);
                    return;

                case "Guid":
                    this.AddGuid(tag, (Guid)(object)value);
                    return;

                case "Guid[]":
                    this.AddGuidArray(tag, (Guid[])(object)value);
                    return;

                case "Single":
                    this.AddSingle(tag, (float)(object)value);
                    return;

                case "Single[]":
                    this.AddSingleArray(tag, (float[])(object)value);
                    return;

                case "Double":
                    this.AddDouble(tag, (double)(object)value);
                    return;

                case "Double[]":
                    this.AddDoubleArray(tag, (double[])(object)value);
                    return;

                // typeof(int?).Name is "Nullable`1", and boxing a Nullable that has a value yields
                // the underlying value, so the is checks see int, bool or DateTime. Only these
                // three underlying types are accepted; long? and the others throw.
                case "Nullable`1":
                case "Nullable":
                    if (value is int)
                        this.AddInt32(tag, (int)(object)value);

                    else if (value is bool)
                        this.AddBoolean(tag, (bool)(object)value);

                    else if (value is DateTime)
                        this.AddDateTime(tag, (DateTime)(object)value);

                    else
                        throw new InvalidOperationException("Invalid type specified.");

                    return;

                default:
                    throw new InvalidOperationException("Invalid type specified.");
            }
        }

        /// <summary>
        /// Replaces every property under lid with one new named property. The existing ones are
        /// removed first, so a null value only clears the lid. The new tag is 0x8000 plus the gukuk
        /// of the ohlgs that smjrt.wdzrg.mlsla returns for lid and ps; for example gukuk 0x0012
        /// gives tag 0x8012.
        /// </summary>
        internal void SetNamedValue<T>(Rebex.Mail.MsgPropertyLid lid, PropertySet ps, T value)
        {
            // remove property if exists
            if (this.ContainsLid(lid))
                this.RemoveLid(lid);

            // ignore null values
            if (value == null)
                return;

            // get underlying type
            string typeName = typeof(T).Name;

            // create property
            switch (typeName)
            {
                // Unlike SetValue, nothing is updated in place; a new property is always created
                // because the old ones were removed above.
                case "String":
                    this.AddNamedString(this.smjrt.wdzrg.mlsla(lid, ps), (string)(object)value);
                    return;

                case "String[]":
                    this.AddNamedStringArray(this.smjrt.wdzrg.mlsla(lid, ps), (string[])(object)value);
                    return;

                case "Boolean":
                    this.AddNamedBoolean(this.smjrt.wdzrg.mlsla(lid, ps), (bool)(object)value);
                    return;

                case "Int16":
                    this.AddNamedInt16(this.smjrt.wdzrg.mlsla(lid, ps), (short)(object)value);
                    return;

                case "Int16[]":
                    this.AddNamedInt16Array(this.smjrt.wdzrg.mlsla(lid, ps), (short[])(object)value);
                    return;

                case "Int32":
                    this.AddNamedInt32(this.smjrt.wdzrg.mlsla(lid, ps), (int)(object)value);
                    return;

                case "Int32[]":
                    this.AddNamedInt32Array(this.smjrt.wdzrg.mlsla(lid, ps), (int[])(object)value);
                    return;

                case "Int64":
                    this.AddNamedInt64(this.smjrt.wdzrg.mlsla(lid, ps), (long)(object)value);
                    return;

                case "Int64[]":
                    this.AddNamedInt64Array(this.smjrt.wdzrg.mlsla(lid, ps), (long[])(object)value);
                    return;

                case "DateTime":
                    this.AddNamedDateTime(this.smjrt.wdzrg.mlsla(lid, ps), (DateTime)(object)value);
                    return;

                case "DateTime[]":
                    this.AddNamedDateTimeArray(this.smjrt.wdzrg.mlsla(lid, ps), (DateTime[])(object)value);
                    return;

                case "Byte[]":
                    this.AddNamedBinary(this.smjrt.wdzrg.mlsla(lid, ps), (byte[])(object)value);
                    return;

                case "Byte[][]":
                    this.AddNamedBinaryArray(this.smjrt.wdzrg.mlsla(lid, ps), (byte[][])(object)value);
                    return;

                case "Guid":
                    this.AddNamedGuid(this.smjrt.wdzrg.mlsla(lid, ps), (Guid)(object)value);
                    return;

                case "Guid[]":
                    this.AddNamedGuidArray(this.smjrt.wdzrg.mlsla(lid, ps), (Guid[])(object)value);
                    return;

                // A Single value is stored with the Single type kind, so GetValue<float> on this
                // lid finds it.
                case "Single":
                    // There is no AddNamedSingle, so the tag arithmetic of the AddNamed methods is
                    // written out here.
                    this.AddSingle((Rebex.Mail.MsgPropertyTag)(0x8000 + this.smjrt.wdzrg.mlsla(lid, ps).gukuk), (float)(object)value);
                    return;

                case "Single[]":
                    this.AddNamedSingleArray(this.smjrt.wdzrg.mlsla(lid, ps), (float[])(object)value);
                    return;

                case "Double":
                    this.AddNamedDouble(this.smjrt.wdzrg.mlsla(lid, ps), (double)(object)value);
                    return;

                case "Double[]":
                    this.AddNamedDoubleArray(this.smjrt.wdzrg.mlsla(lid, ps), (double[])(object)value);
                    return;

                // Same Nullable handling as in SetValue: only int, bool and DateTime underlying
                // values are accepted.
                case "Nullable`1":
                case "Nullable":
                    if (value is int)
                        this.AddNamedInt32(this.smjrt.wdzrg.mlsla(lid, ps), (int)(object)value);

                    else if (value is bool)
                        this.AddNamedBoolean(this.smjrt.wdzrg.mlsla(lid, ps), (bool)(object)value);

                    else if (value is DateTime)
                        this.AddNamedDateTime(this.smjrt.wdzrg.mlsla(lid, ps), (DateTime)(object)value);

                    else
                        throw new InvalidOperationException("Invalid type specified.");
                    return;

                default:
                    throw new InvalidOperationException("Invalid type specified.");
            }
        }

        /// <summary>
        /// Each AddNamed method turns the ohlgs into a tag by adding its gukuk to 0x8000 and calls
        /// the plain Add method of the same type, so the duplicate check and the indexing happen in
        /// zcbrb.
        /// </summary>
        internal iuxvx AddNamedString(ohlgs named, string val)
        {
            return this.AddString((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedBoolean(ohlgs named, bool val)
        {
            return this.AddBoolean((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedInt16(ohlgs named, short val)
        {
            return this.AddInt16((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedInt32(ohlgs named, int val)
        {
            return this.AddInt32((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedInt64(ohlgs named, long val)
        {
            return this.AddInt64((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedDouble(ohlgs named, double val)
        {
            return this.AddDouble((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedGuid(ohlgs named, Guid val)
        {
            return this.AddGuid((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedDateTime(ohlgs named, DateTime val)
        {
            return this.AddDateTime((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedBinary(ohlgs named, byte[] val)
        {
            return this.AddBinary((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedStringArray(ohlgs named, string[] val)
        {
            return this.AddStringArray((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedInt16Array(ohlgs named, short[] val)
        {
            return this.AddInt16Array((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedInt32Array(ohlgs named, int[] val)
        {
            return this.AddInt32Array((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedInt64Array(ohlgs named, long[] val)
        {
            return this.AddInt64Array((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedSingleArray(ohlgs named, float[] val)
        {
            return this.AddSingleArray((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedDoubleArray(ohlgs named, double[] val)
        {
            return this.AddDoubleArray((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedGuidArray(ohlgs named, Guid[] val)
        {
            return this.AddGuidArray((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedDateTimeArray(ohlgs named, DateTime[] val)
        {
            return this.AddDateTimeArray((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        internal iuxvx AddNamedBinaryArray(ohlgs named, byte[][] val)
        {
            return this.AddBinaryArray((Rebex.Mail.MsgPropertyTag)(0x8000 + named.gukuk), val);
        }

        /// <summary>
        /// Keeps the dictionaries in step with the base list. The tag check comes first, so a
        /// rejected duplicate leaves the indexes and the list unchanged.
        /// </summary>
        internal override iuxvx zcbrb(iuxvx prop)
        {
            // With AllowMultipleTags set, a repeated tag is accepted, but byTag keeps the property
            // that was added first.
            if (this.byTag.ContainsKey(prop.fwpxk))
            {
                if (false == this.AllowMultipleTags)
                    throw new ctpcc("Collection already contains specified property (Tag:{0}).", prop.fwpxk);
            }
            else
            {
                // add property to dictionary by its tag
                this.byTag.Add(prop.fwpxk, prop);
            }

            // The kind decides the secondary index, and RemoveTag uses the same mapping to undo
            // it.
            switch (prop.zyrjd)
            {
                case drkwg.iownu:
                    // add property to dictionary by its id
                    if (this.byLid.ContainsKey(prop.qrlxq) == false)
                        this.byLid.Add(prop.qrlxq, new kyseg<iuxvx>(this.smjrt));

                    // Appending to the existing list means a list obtained earlier through the lid
                    // indexer also sees this property.
                    this.byLid[prop.qrlxq].zcbrb(prop);
                    break;
                case drkwg.xkehv:
                    // add property to dictionary by its name
                    if (this.byName.ContainsKey(prop.qpqqa) == false)
                        this.byName.Add(prop.qpqqa, new kyseg<iuxvx>(this.smjrt));

                    this.byName[prop.qpqqa].zcbrb(prop);
                    break;

                case drkwg.mgwyc:
                    // property without name and lid, generic properties will be added ONLY in collection (list) by tag
                    break;

                default:
                    throw new InvalidOperationException("Unknown kind.");
            }

            // add property to collection
            return base.zcbrb(prop);
        }

        /// <summary>
        /// Indexer to access properties in collection by their Property Tags. 
        /// </summary>
        public iuxvx this[Rebex.Mail.MsgPropertyTag tag]
        {
            // Returns null rather than throwing for a missing tag, which GetTagValue relies on to
            // return its default.
            get
            {
                iuxvx p;
                if (this.byTag.TryGetValue(tag, out p))
                    return p;
                else
                    return null;
            }
        }

        /// <summary>
        /// Indexer to access properties in collection by their LID.
        /// </summary>
        public kyseg<iuxvx> this[Rebex.Mail.MsgPropertyLid lid]
        {
            // Returns the list stored in byLid itself. RemoveFromIndex swaps in a new list instead
            // of editing it, so a list obtained before a removal still contains the removed
            // property.
            get
            {
                kyseg<iuxvx> props;
                if (this.byLid.TryGetValue(lid, out props))
                    return props;
                else
                    return null;
            }
        }

        /// <summary>
        /// Indexer to access properties in collection by their Name.
        /// </summary>
        public kyseg<iuxvx> this[string name]
        {
            get
            {
                kyseg<iuxvx> props;
                // name is matched case-insensitively by the byName comparer; a missing name gives
                // null, which FindValue treats as empty.
                if (this.byName.TryGetValue(name, out props))
                    return props;
                else
                    return null;
            }
        }

        /// <summary>
        /// Each typed Add wraps the value in an iuxvx with a fixed type code and passes it through
        /// zcbrb, so a repeated tag throws ctpcc unless AllowMultipleTags is set.
        /// </summary>
        public iuxvx AddInt16(Rebex.Mail.MsgPropertyTag tag, short value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.djkeg, value));
        }

        public iuxvx AddInt32(Rebex.Mail.MsgPropertyTag tag, int value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.orpla, value));
        }

        public iuxvx AddInt64(Rebex.Mail.MsgPropertyTag tag, long value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.dzver, value));
        }

        public iuxvx AddSingle(Rebex.Mail.MsgPropertyTag tag, float value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.oxshi, value));
        }

        public iuxvx AddDouble(Rebex.Mail.MsgPropertyTag tag, double value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.wkzac, value));
        }

        /// <summary>
        /// FindValue and SetValue have no Decimal case, so such properties are added only through
        /// this method and are read back by tag with GetTagValue.
        /// </summary>
        public iuxvx AddDecimal(Rebex.Mail.MsgPropertyTag tag, decimal value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.awnet, value));
        }

        /// <summary>
        /// Takes a DateTime like AddDateTime but stores it under type code rhvwj instead of hvtcx;
        /// SetValue and SetNamedValue use AddDateTime for DateTime values.
        /// </summary>
        public iuxvx AddApplicationTime(Rebex.Mail.MsgPropertyTag tag, DateTime value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.rhvwj, value));
        }

        public iuxvx AddDateTime(Rebex.Mail.MsgPropertyTag tag, DateTime value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.hvtcx, value));
        }

        /// <summary>
        /// The int argument is stored as the value under type code chbsv.
        /// </summary>
        public iuxvx AddNull(Rebex.Mail.MsgPropertyTag tag, int dummyValue)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.chbsv, dummyValue));
        }

        public iuxvx AddBoolean(Rebex.Mail.MsgPropertyTag tag, bool value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.xcxwm, value));
        }

        public iuxvx AddString(Rebex.Mail.MsgPropertyTag tag, string value)
        {
            // The string type code depends on smjrt.fkuwk: xuuol when it is set, vjgrp otherwise.
            return this.zcbrb(new iuxvx(this, tag, this.smjrt.fkuwk ? cbevn.xuuol : cbevn.vjgrp, value));
        }

        public iuxvx AddBinary(Rebex.Mail.MsgPropertyTag tag, byte[] value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.nahpp, value));
        }

        public iuxvx AddGuid(Rebex.Mail.MsgPropertyTag tag, Guid value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.hvzlk, value));
        }

        public iuxvx AddInt16Array(Rebex.Mail.MsgPropertyTag tag, short[] value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.awlgf, value));
        }

        public iuxvx AddInt32Array(Rebex.Mail.MsgPropertyTag tag, int[] value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.osrty, value));
        }

        public iuxvx AddInt64Array(Rebex.Mail.MsgPropertyTag tag, long[] value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.gokwj, value));
        }

        public iuxvx AddSingleArray(Rebex.Mail.MsgPropertyTag tag, float[] value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.izktw, value));
        }

        public iuxvx AddDoubleArray(Rebex.Mail.MsgPropertyTag tag, double[] value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.klsan, value));
        }

        /// <summary>
        /// Like AddDecimal, this has no matching case in the typed setters or readers.
        /// </summary>
        public iuxvx AddDecimalArray(Rebex.Mail.MsgPropertyTag tag, decimal[] value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.dzhwy, value));
        }

        /// <summary>
        /// Stored under vfoqj, while SetValue's DateTime[] case uses AddDateTimeArray with code
        /// rawia.
        /// </summary>
        public iuxvx AddApplicationTimeArray(Rebex.Mail.MsgPropertyTag tag, DateTime[] value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.vfoqj, value));
        }

        public iuxvx AddDateTimeArray(Rebex.Mail.MsgPropertyTag tag, DateTime[] value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.rawia, value));
        }

        public iuxvx AddGuidArray(Rebex.Mail.MsgPropertyTag tag, Guid[] value)
        {
            return this.zcbrb(new iuxvx(this, tag, cbevn.bigbl, value));
        }

        public iuxvx AddStringArray(Rebex.Mail.MsgPropertyTag tag, string[] value)
        {
            // As in AddString, smjrt.fkuwk chooses the code: cwbjn when it is set, rnjni
            // otherwise.
            return this.zcbrb(new iuxvx(this, tag, this.smjrt.fkuwk ? cbevn.cwbjn : cbevn.rnjni, value));
        }

        public iuxvx AddBinaryArray(Rebex.Mail.MsgPropertyTag tag, byte[][] value)
        {
            // Holds an array of byte arrays under code bopij, which FindValue's "Byte[][]" case
            // matches.
            return this.zcbrb(new iuxvx(this, tag, cbevn.bopij, value));
        }
    }
}
