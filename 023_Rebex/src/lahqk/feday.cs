/*
 * Keeps a collection of kgdob properties indexed three ways: tagMap holds one property per
 * MsgPropertyTag, while lidMap and nameMap hold lists keyed by MsgPropertyLid or by a
 * case-insensitive name, chosen by each property's elnwr. Every Add method builds a kgdob with a
 * fixed xlpot code and passes it to the arzuj override, which fills the maps before handing the
 * property to the base collection. The typed getters look up a list or a tag and return the first
 * value whose iihpk fits the requested CLR type. The setters either remove existing entries and
 * then add, or overwrite uuuro in place. Removal clears lalhj and each map together so the indexes
 * and the collection stay in step.
 */
using System;
using System.Collections.Generic;

using Rebex.Mail;
using Rebex.OutlookMessages;

namespace lahqk
{
	internal class feday : fadjn<kgdob>
	{
		/// <summary>
		/// When false, arzuj rejects a second property whose tag is already in tagMap. When true,
		/// the duplicate is still added to the lists and the base collection, but tagMap keeps
		/// pointing at the first one.
		/// </summary>
		private bool allowMultipleTags;
		internal bool AllowMultipleTags
		{
			get { return this.allowMultipleTags; }
			set { this.allowMultipleTags = value; }
		}

		/// <summary>
		/// Holds one property per tag, the first one added, and serves the tag indexer, ContainsTag
		/// and GetTagValue.
		/// </summary>
		private readonly Dictionary<MsgPropertyTag, kgdob> tagMap = new Dictionary<MsgPropertyTag, kgdob>();
		/// <summary>
		/// Lists of properties whose elnwr is cjukz, grouped by majaf; several properties may share
		/// a lid.
		/// </summary>
		private readonly Dictionary<MsgPropertyLid, fadjn<kgdob>> lidMap = new Dictionary<MsgPropertyLid, fadjn<kgdob>>();
		/// <summary>
		/// Lists of properties whose elnwr is smips, grouped by lihla; OrdinalIgnoreCase makes
		/// names such as "Keywords" and "KEYWORDS" share one list.
		/// </summary>
		private readonly Dictionary<string, fadjn<kgdob>> nameMap = new Dictionary<string, fadjn<kgdob>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Defaults to rejecting duplicate tags.
		/// </summary>
		internal feday(vrsdp owner)
			: this(owner, false)
		{
		}

		internal feday(vrsdp owner, bool allowMultipleTags)
			: base(owner)
		{
			this.AllowMultipleTags = allowMultipleTags;
		}

		internal bool ContainsTag(MsgPropertyTag tag)
		{
			return this.tagMap.ContainsKey(tag);
		}

		internal bool ContainsLid(MsgPropertyLid lid)
		{
			return this.lidMap.ContainsKey(lid);
		}

		/// <summary>
		/// The tag must be present, since the dictionary indexer throws KeyNotFoundException
		/// otherwise. The property is taken out of the collection before the map entry is dropped,
		/// because the lookup needs the entry. It is also removed from its lid or name list.
		/// </summary>
		internal void RemoveTag(MsgPropertyTag tag)
		{
			kgdob property = this.tagMap[tag];
			this.lalhj.Remove(property);
			this.tagMap.Remove(tag);
			// Only cjukz and smips properties were put in a list by arzuj, so other kinds need no
			// list cleanup.
			if (property.elnwr == mzdej.cjukz)
				this.RemoveFromList(this.lidMap, property.majaf, property);
			else if (property.elnwr == mzdej.smips)
				this.RemoveFromList(this.nameMap, property.lihla, property);
		}

		/// <summary>
		/// Builds a new list holding every item except the one that is reference-equal to property,
		/// and stores it under the key. If nothing is left, it removes the key so that ContainsLid
		/// and the indexers report it as absent. A missing or null entry is ignored.
		/// </summary>
		private void RemoveFromList<TKey>(Dictionary<TKey, fadjn<kgdob>> map, TKey key, kgdob property)
		{
			fadjn<kgdob> items;
			if (!map.TryGetValue(key, out items) || items == null)
				return;

			fadjn<kgdob> rest = new fadjn<kgdob>(this.emoid);
			foreach (kgdob item in items)
				if (!object.ReferenceEquals(item, property))
					rest.arzuj(item);

			if (rest.rdyen == 0)
				map.Remove(key);
			else
				map[key] = rest;
		}

		/// <summary>
		/// The lid must be present, since the dictionary indexer throws otherwise. Every property
		/// in its list is removed from the collection and from the tag map.
		/// </summary>
		internal void RemoveLid(MsgPropertyLid lid)
		{
			fadjn<kgdob> items;
			kgdob mapped;
			items = lidMap[lid];
			if (items != null)
			{
				foreach (kgdob item in items)
				{
					this.lalhj.Remove(item);
					// The tag entry is dropped only when it points at this very item. When
					// AllowMultipleTags let another property with the same tag own the entry, that
					// entry is kept.
					if (this.tagMap.TryGetValue(item.oszdq, out mapped) && mapped == item)
						this.tagMap.Remove(item.oszdq);
				}
			}
			// The key is removed even when its list was null.
			this.lidMap.Remove(lid);
		}

		/// <summary>
		/// A missing lid yields default(T) because the indexer returns null. When no item has a
		/// matching type, the first item's value is cast to T instead.
		/// </summary>
		internal T GetValueOrFirst<T>(MsgPropertyLid lid)
		{
			return this.FindValue(this[lid], default(T), true);
		}

		internal T GetValueOrFirst<T>(string name)
		{
			return this.FindValue(this[name], default(T), true);
		}

		/// <summary>
		/// Returns default(T) both when the lid is absent and when no item in its list has an iihpk
		/// that fits T.
		/// </summary>
		internal T GetValue<T>(MsgPropertyLid lid)
		{
			return this.FindValue(this[lid], default(T), false);
		}

		internal T GetValue<T>(MsgPropertyLid lid, T defaultValue)
		{
			return this.FindValue<T>(this[lid], defaultValue, false);
		}

		internal T GetValue<T>(string name)
		{
			return this.FindValue(this[name], default(T), false);
		}

		internal T GetValue<T>(string name, T defaultValue)
		{
			return this.FindValue<T>(this[name], defaultValue, false);
		}

		/// <summary>
		/// Walks the list in order and returns the first item whose iihpk fits T, picked by T's
		/// simple CLR type name. For example, T = int selects only wqmtx items, and T = string
		/// accepts any iihpk that bmwfb.hfvei accepts. A null or empty list returns defaultValue
		/// before any type check, so an unsupported T throws InvalidOperationException only when at
		/// least one item exists.
		/// </summary>
		private T FindValue<T>(fadjn<kgdob> items, T defaultValue, bool fallbackToFirst)
		{
			if (items == null || items.rdyen == 0)
				return defaultValue;

			foreach (kgdob item in items)
			{
				// Type names are simple names, so a nullable such as int? appears as "Nullable`1"
				// and reaches the default case here.
				switch (typeof(T).Name)
				{
					case "String":
						if (!bmwfb.hfvei(item.iihpk))
							continue;
						return (T)item.uuuro;
					case "String[]":
						if (!bmwfb.ytqkw(item.iihpk))
							continue;
						return (T)item.uuuro;
					case "Boolean":
						if (item.iihpk != xlpot.rtxgn)
							continue;
						return (T)item.uuuro;
					case "Int16":
						if (item.iihpk != xlpot.enfbs)
							continue;
						return (T)item.uuuro;
					case "Int32":
						if (item.iihpk != xlpot.wqmtx)
							continue;
						return (T)item.uuuro;
					case "Int16[]":
						if (item.iihpk != xlpot.yonvi)
							continue;
						return (T)item.uuuro;
					case "Int32[]":
						if (item.iihpk != xlpot.gvpnx)
							continue;
						return (T)item.uuuro;
					case "Int64":
						if (item.iihpk != xlpot.audbo)
							continue;
						return (T)item.uuuro;
					case "Int64[]":
						if (item.iihpk != xlpot.vnvju)
							continue;
						return (T)item.uuuro;
					case "DateTime":
						if (!bmwfb.dokox(item.iihpk))
							continue;
						return (T)item.uuuro;
					case "DateTime[]":
						if (!bmwfb.yuesj(item.iihpk))
							continue;
						return (T)item.uuuro;
					case "Byte[]":
						if (item.iihpk != xlpot.xfpqt)
							continue;
						return (T)item.uuuro;
					case "Byte[][]":
						if (item.iihpk != xlpot.llvxr)
							continue;
						return (T)item.uuuro;
					case "Guid":
						if (item.iihpk != xlpot.bdldt)
							continue;
						return (T)item.uuuro;
					case "Guid[]":
						if (item.iihpk != xlpot.dcsdj)
							continue;
						return (T)item.uuuro;
					case "Single":
						if (item.iihpk != xlpot.tkhok)
							continue;
						return (T)item.uuuro;
					case "Single[]":
						if (item.iihpk != xlpot.xiaix)
							continue;
						return (T)item.uuuro;
					case "Double":
						if (item.iihpk != xlpot.kmjxi)
							continue;
						return (T)item.uuuro;
					case "Double[]":
						if (item.iihpk != xlpot.kucxm)
							continue;
						return (T)item.uuuro;
					default:
						throw new InvalidOperationException("Invalid type specified.");
				}
			}
			// Reached only from GetValueOrFirst when no item matched. The first item's uuuro is
			// cast to T without checking its iihpk.
			if (fallbackToFirst)
			{
				return (T)items[0].uuuro;
			}

			return defaultValue;
		}

		internal T GetTagValue<T>(MsgPropertyTag tag)
		{
			return this.GetTagValue(tag, default(T));
		}

		internal T GetTagValue<T>(MsgPropertyTag tag, T defaultValue)
		{
			// Returns the property that tagMap holds, which is the first one added when duplicates
			// are allowed.
			kgdob property = this[tag];
			if (property != null)
			{
				return (T)property.uuuro;
			}
			return defaultValue;
		}

		internal void SetTagValue<T>(MsgPropertyTag tag, T value)
		{
			Object boxed;
			boxed = value;
			// Boxing a Nullable<T> with no value gives null, so passing null for a reference type
			// or an empty nullable removes the tag. If the tag is missing, nothing happens.
			if (boxed == null)
			{
				if (this.ContainsTag(tag))
				{
					this.RemoveTag(tag);
				}
				return;
			}

			// An existing property keeps its iihpk and only uuuro is replaced, so the new value's
			// type is not compared with it.
			kgdob property = this[tag];
			if (property != null)
			{
				property.uuuro = value;
				return;
			}
			// Creates a new property through the Add method whose xlpot code matches T's simple
			// name; types without a case, such as decimal, throw.
			switch (typeof(T).Name)
			{
				case "String":
					this.AddString(tag, (string)(Object)value);
					break;
				case "String[]":
					this.AddStringArray(tag, (string[])(Object)value);
					break;
				case "Boolean":
					this.AddBoolean(tag, (bool)(Object)value);
					break;
				case "Int16":
					this.AddInt16(tag, (short)(Object)value);
					break;
				case "Int16[]":
					this.AddInt16Array(tag, (short[])(Object)value);
					break;
				case "Int32":
					this.AddInt32(tag, (int)(Object)value);
					break;
				case "Int32[]":
					this.AddInt32Array(tag, (int[])(Object)value);
					break;
				case "Int64":
					this.AddInt64(tag, (long)(Object)value);
					break;
				case "Int64[]":
					this.AddInt64Array(tag, (long[])(Object)value);
					break;
				case "DateTime":
					this.AddDateTime(tag, (DateTime)(Object)value);
					break;
				case "DateTime[]":
					this.AddDateTimeArray(tag, (DateTime[])(Object)value);
					break;
				case "Byte[]":
					this.AddBinary(tag, (byte[])(Object)value);
					break;
				case "Byte[][]":
					this.AddBinaryArray(tag, (byte[][])(Object)value);
					break;
				case "Guid":
					this.AddGuid(tag, (Guid)(Object)value);
					break;
				case "Guid[]":
					this.AddGuidArray(tag, (Guid[])(Object)value);
					break;
				case "Single":
					this.AddSingle(tag, (float)(Object)value);
					break;
				case "Single[]":
					this.AddSingleArray(tag, (float[])(Object)value);
					break;
				case "Double":
					this.AddDouble(tag, (double)(Object)value);
					break;
				case "Double[]":
					this.AddDoubleArray(tag, (double[])(Object)value);
					break;
				// Boxing an int? that has a value yields a boxed int, so the is checks test the
				// underlying type. For example, int? 7 becomes AddInt32(tag, 7); other underlying
				// types throw.
				case "Nullable":
				case "Nullable`1":
					if ((Object)value is Int32)
						this.AddInt32(tag, ((int)(Object)value));
					else if ((Object)value is Boolean)
						this.AddBoolean(tag, ((bool)(Object)value));
					else if ((Object)value is DateTime)
						this.AddDateTime(tag, ((DateTime)(Object)value));
					else
						throw new InvalidOperationException("Invalid type specified.");
					break;
				default:
					throw new InvalidOperationException("Invalid type specified.");
			}
		}

		internal void SetNamedValue<T>(MsgPropertyLid lid, PropertySet propertySet, T value)
		{
			// Every property under the lid is removed first, so afterwards the lid holds at most
			// the one new property, and a null value leaves it removed.
			bool exists = this.ContainsLid(lid);
			if (exists)
			{
				this.RemoveLid(lid);
			}

			if (value == null) return;
			switch (typeof(T).Name)
			{
				// Each case asks emoid.megbe.hqcib for the kmhlz key of the lid in propertySet and
				// stores the value under tag 0x8000 plus that key's qbkoq.
				case "String":
					this.AddNamedString(this.emoid.megbe.hqcib(lid, propertySet), (string)(Object)value);
					break;
				case "String[]":
					this.AddNamedStringArray(this.emoid.megbe.hqcib(lid, propertySet), (string[])(Object)value);
					break;
				case "Boolean":
					this.AddNamedBoolean(this.emoid.megbe.hqcib(lid, propertySet), (bool)(Object)value);
					break;
				case "Int16":
					this.AddNamedInt16(this.emoid.megbe.hqcib(lid, propertySet), (short)(Object)value);
					break;
				case "Int16[]":
					this.AddNamedInt16Array(this.emoid.megbe.hqcib(lid, propertySet), (short[])(Object)value);
					break;
				case "Int32":
					this.AddNamedInt32(this.emoid.megbe.hqcib(lid, propertySet), (int)(Object)value);
					break;
				case "Int32[]":
					this.AddNamedInt32Array(this.emoid.megbe.hqcib(lid, propertySet), (int[])(Object)value);
					break;
				case "Int64":
					this.AddNamedInt64(this.emoid.megbe.hqcib(lid, propertySet), (long)(Object)value);
					break;
				case "Int64[]":
					this.AddNamedInt64Array(this.emoid.megbe.hqcib(lid, propertySet), (long[])(Object)value);
					break;
				case "DateTime":
					this.AddNamedDateTime(this.emoid.megbe.hqcib(lid, propertySet), (DateTime)(Object)value);
					break;
				case "DateTime[]":
					this.AddNamedDateTimeArray(this.emoid.megbe.hqcib(lid, propertySet), (DateTime[])(Object)value);
					break;
				case "Byte[]":
					this.AddNamedBinary(this.emoid.megbe.hqcib(lid, propertySet), (byte[])(Object)value);
					break;
				case "Byte[][]":
					this.AddNamedBinaryArray(this.emoid.megbe.hqcib(lid, propertySet), (byte[][])(Object)value);
					break;
				case "Guid":
					this.AddNamedGuid(this.emoid.megbe.hqcib(lid, propertySet), (Guid)(Object)value);
					break;
				case "Guid[]":
					this.AddNamedGuidArray(this.emoid.megbe.hqcib(lid, propertySet), (Guid[])(Object)value);
					break;
				case "Single":
					// Uses the same tag arithmetic as the AddNamed methods, written inline.
					this.AddSingle((MsgPropertyTag)(0x8000 + this.emoid.megbe.hqcib(lid, propertySet).qbkoq), (float)(Object)value);
					break;
				case "Single[]":
					this.AddNamedSingleArray(this.emoid.megbe.hqcib(lid, propertySet), (float[])(Object)value);
					break;
				case "Double":
					this.AddNamedDouble(this.emoid.megbe.hqcib(lid, propertySet), (double)(Object)value);
					break;
				case "Double[]":
					this.AddNamedDoubleArray(this.emoid.megbe.hqcib(lid, propertySet), (double[])(Object)value);
					break;
				case "Nullable":
				case "Nullable`1":
					if ((Object)value is Int32)
						this.AddNamedInt32(this.emoid.megbe.hqcib(lid, propertySet), ((int)(Object)value));
					else if ((Object)value is Boolean)
						this.AddNamedBoolean(this.emoid.megbe.hqcib(lid, propertySet), ((bool)(Object)value));
					else if ((Object)value is DateTime)
						this.AddNamedDateTime(this.emoid.megbe.hqcib(lid, propertySet), ((DateTime)(Object)value));
					else
						throw new InvalidOperationException("Invalid type specified.");
					break;
				default:
					throw new InvalidOperationException("Invalid type specified.");
			}
		}

		/// <summary>
		/// The tag is 0x8000 plus qbkoq; for example, qbkoq 2 gives tag 0x8002, so the value is
		/// stored and looked up like any tagged property.
		/// </summary>
		internal kgdob AddNamedString(kmhlz key, string value)
		{
			return this.AddString((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedBoolean(kmhlz key, bool value)
		{
			return this.AddBoolean((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedInt16(kmhlz key, short value)
		{
			return this.AddInt16((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedInt32(kmhlz key, int value)
		{
			return this.AddInt32((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedInt64(kmhlz key, long value)
		{
			return this.AddInt64((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedDouble(kmhlz key, double value)
		{
			return this.AddDouble((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedGuid(kmhlz key, Guid value)
		{
			return this.AddGuid((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedDateTime(kmhlz key, DateTime value)
		{
			return this.AddDateTime((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedBinary(kmhlz key, byte[] value)
		{
			return this.AddBinary((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedStringArray(kmhlz key, string[] value)
		{
			return this.AddStringArray((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedInt16Array(kmhlz key, short[] value)
		{
			return this.AddInt16Array((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedInt32Array(kmhlz key, int[] value)
		{
			return this.AddInt32Array((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedInt64Array(kmhlz key, long[] value)
		{
			return this.AddInt64Array((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedSingleArray(kmhlz key, float[] value)
		{
			return this.AddSingleArray((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedDoubleArray(kmhlz key, double[] value)
		{
			return this.AddDoubleArray((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedGuidArray(kmhlz key, Guid[] value)
		{
			return this.AddGuidArray((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedDateTimeArray(kmhlz key, DateTime[] value)
		{
			return this.AddDateTimeArray((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		internal kgdob AddNamedBinaryArray(kmhlz key, byte[][] value)
		{
			return this.AddBinaryArray((MsgPropertyTag)(0x8000 + key.qbkoq), value);
		}

		/// <summary>
		/// The property is registered in tagMap first, then in its lid or name list, and only then
		/// passed to the base arzuj. The kind switch runs even for a duplicate tag, so with
		/// AllowMultipleTags each copy appears in the lists.
		/// </summary>
		internal override kgdob arzuj(kgdob property)
		{
			if (this.tagMap.ContainsKey(property.oszdq))
			{
				if (!this.AllowMultipleTags)
					throw new dtqoc("Collection already contains specified property (Tag:{0}).", new object[] { property.oszdq });
			}
			else
				this.tagMap.Add(property.oszdq, property);

			switch (property.elnwr)
			{
				case mzdej.cjukz:
					if (!this.lidMap.ContainsKey(property.majaf))
						this.lidMap.Add(property.majaf, new fadjn<kgdob>(this.emoid));

					this.lidMap[property.majaf].arzuj(property);
					break;
				case mzdej.smips:
					if (!this.nameMap.ContainsKey(property.lihla))
						this.nameMap.Add(property.lihla, new fadjn<kgdob>(this.emoid));

					this.nameMap[property.lihla].arzuj(property);
					break;
				case mzdej.yxdsu:
					break;
				default:
					throw new InvalidOperationException("Unknown kind.");
			}

			return base.arzuj(property);
		}

		/// <summary>
		/// The indexers return null instead of throwing for a missing key, and the typed getters
		/// rely on that to fall back to default values.
		/// </summary>
		public kgdob this[MsgPropertyTag tag]
		{
			get
			{
				kgdob result;
				if (this.tagMap.TryGetValue(tag, out result))
				{
					return result;
				}
				return null;
			}
		}

		public fadjn<kgdob> this[MsgPropertyLid lid]
		{
			get
			{
				fadjn<kgdob> result;
				if (this.lidMap.TryGetValue(lid, out result))
				{
					return result;
				}
				return null;
			}
		}

		public fadjn<kgdob> this[string name]
		{
			get
			{
				fadjn<kgdob> result;
				if (this.nameMap.TryGetValue(name, out result))
				{
					return result;
				}
				return null;
			}
		}

		/// <summary>
		/// Each Add method pairs the value with a fixed xlpot code, which FindValue later compares
		/// against iihpk to match T.
		/// </summary>
		public kgdob AddInt16(MsgPropertyTag tag, short value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.enfbs, value));
		}

		public kgdob AddInt32(MsgPropertyTag tag, int value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.wqmtx, value));
		}

		public kgdob AddInt64(MsgPropertyTag tag, long value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.audbo, value));
		}

		public kgdob AddSingle(MsgPropertyTag tag, float value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.tkhok, value));
		}

		public kgdob AddDouble(MsgPropertyTag tag, double value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.kmjxi, value));
		}

		/// <summary>
		/// decimal has no case in FindValue or SetTagValue, so currency values are written here and
		/// read back through GetTagValue.
		/// </summary>
		public kgdob AddCurrency(MsgPropertyTag tag, decimal value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.qnvar, value));
		}

		public kgdob AddAppTime(MsgPropertyTag tag, DateTime value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.hrkkc, value));
		}

		public kgdob AddDateTime(MsgPropertyTag tag, DateTime value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.egbqc, value));
		}

		public kgdob AddError(MsgPropertyTag tag, int value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.vshwk, value));
		}

		public kgdob AddBoolean(MsgPropertyTag tag, bool value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.rtxgn, value));
		}

		public kgdob AddString(MsgPropertyTag tag, string value)
		{
			// The string type code depends on emoid.fcdbr: post when it is true, opxx otherwise.
			// AddStringArray makes the same choice between muli and mvals.
			return this.arzuj(new kgdob(this, tag, (this.emoid.fcdbr ? xlpot.post : xlpot.opxx), value));
		}

		public kgdob AddBinary(MsgPropertyTag tag, byte[] value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.xfpqt, value));
		}

		public kgdob AddGuid(MsgPropertyTag tag, Guid value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.bdldt, value));
		}

		public kgdob AddInt16Array(MsgPropertyTag tag, short[] value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.yonvi, value));
		}

		public kgdob AddInt32Array(MsgPropertyTag tag, int[] value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.gvpnx, value));
		}

		public kgdob AddInt64Array(MsgPropertyTag tag, long[] value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.vnvju, value));
		}

		public kgdob AddSingleArray(MsgPropertyTag tag, float[] value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.xiaix, value));
		}

		public kgdob AddDoubleArray(MsgPropertyTag tag, double[] value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.kucxm, value));
		}

		public kgdob AddCurrencyArray(MsgPropertyTag tag, decimal[] value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.kmdsy, value));
		}

		public kgdob AddAppTimeArray(MsgPropertyTag tag, DateTime[] value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.qyene, value));
		}

		public kgdob AddDateTimeArray(MsgPropertyTag tag, DateTime[] value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.doazs, value));
		}

		public kgdob AddGuidArray(MsgPropertyTag tag, Guid[] value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.dcsdj, value));
		}

		public kgdob AddStringArray(MsgPropertyTag tag, string[] value)
		{
			return this.arzuj(new kgdob(this, tag, (this.emoid.fcdbr ? xlpot.muli : xlpot.mvals), value));
		}

		public kgdob AddBinaryArray(MsgPropertyTag tag, byte[][] value)
		{
			return this.arzuj(new kgdob(this, tag, xlpot.llvxr, value));
		}
	}
}
