namespace jnHqR {
	using System;
	using System.Net.Sockets;
	using System.Security.Cryptography;
	using System.Collections.Generic;


	/// <summary>
	/// Represents a collection of MAPI properties.
	/// </summary>
	internal class MapiPropertyCollection : kvKnGZ<AumCla> {
		// hash of all properties [tag -> property]
		private readonly Dictionary<cdlvYS, AumCla> _hashTag = new Dictionary<cdlvYS, AumCla>();
		// hash of all LID properties [LID -> hash of properties [tag -> property]]
		private readonly Dictionary<CBeirk, kvKnGZ<AumCla>> _hashLid = new Dictionary<CBeirk, kvKnGZ<AumCla>>();
		// hash of all name properties [name -> hash of properties [tag -> property]]
		private readonly Dictionary<string, kvKnGZ<AumCla>> _hashName = new Dictionary<string, kvKnGZ<AumCla>>();

		internal MapiPropertyCollection(AwUlJp owner)
			: base(owner) {
		}

		/// <summary>
		/// Checks only the tag index; every added property is keyed there, including those also
		/// reached by LID or name.
		/// </summary>
		internal bool Contains(cdlvYS tag) {
			return this._hashTag.ContainsKey(tag);
		}

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for an absent tag. The lookup must
		/// come before the entry leaves _hashTag.
		/// </summary>
		internal void Remove(cdlvYS tag) {
			// remove
			AumCla property = this._hashTag[tag];
			Items.Remove(property);
			this._hashTag.Remove(tag);
			if(property.czRVqm == AiVfJL.NumericalNamed)
				RemoveFromGroup(this._hashLid, property.xmQUC, property);
			else if(property.czRVqm == AiVfJL.StringNamed)
				RemoveFromGroup(this._hashName, property.CeZLkKZ, property);
		}

		private void RemoveFromGroup<TKey>(Dictionary<TKey, kvKnGZ<AumCla>> groups, TKey key, AumCla property) {
			kvKnGZ<AumCla> group;
			if(!groups.TryGetValue(key, out group))
				return;
			kvKnGZ<AumCla> rest = new kvKnGZ<AumCla>(Owner);
			bool any = false;
			foreach(AumCla item in group) {
				if(!object.ReferenceEquals(item, property)) {
					rest.uAZzG(item);
					any = true;
				}
			}
			if(any)
				groups[key] = rest;
			else
				groups.Remove(key);
		}

		internal T GetNamedValue<T>(string name) {
			return this.GetNamedValue(name, default(T));
		}

		/// <summary>
		/// Returns the value of the first property under this name whose stored type matches T, or
		/// defaultValue when the name is unknown or nothing matches. Only string, string[], bool,
		/// int and byte[] are handled.
		/// </summary>
		internal T GetNamedValue<T>(string name, T defaultValue) {
			kvKnGZ<AumCla> properties = this[name];
			if(properties == null)
				return defaultValue;

			foreach(AumCla target in properties) {
				switch(typeof(T).Name) {
					case "String":
						if(CCrOlJ.BxmqMZ(target.QlPhfZ))
							return (T)target.ctQlMN;
						break;

					case "String[]":
						if(CCrOlJ.bmohwUZ(target.QlPhfZ))
							return (T)target.ctQlMN;
						break;

					case "Boolean":
						if(target.QlPhfZ == bAZRJR.Boolean)
							return (T)target.ctQlMN;
						break;

					case "Int32":
						if(target.QlPhfZ == bAZRJR.Integer32)
							return (T)target.ctQlMN;
						break;

					case "Byte[]":
						if(target.QlPhfZ == bAZRJR.Binary)
							return (T)target.ctQlMN;
						break;

					// Any other T throws, but only once a property with this name exists; an
					// unknown name returns defaultValue before T is checked.
					default:
						throw new InvalidOperationException("Invalid type specified.");
				}
			}

			return defaultValue;
		}

		internal T GetValue<T>(cdlvYS tag) {
			return GetValue(tag, default(T));
		}

		/// <summary>
		/// An absent tag yields defaultValue; a present one is cast directly, so a stored value of
		/// another type throws InvalidCastException.
		/// </summary>
		internal T GetValue<T>(cdlvYS tag, T defaultValue) {
			AumCla property = this[tag];
			if(property == null)
				return defaultValue;

			return (T)property.ctQlMN;
		}

		/// <summary>
		/// Null removes the property. An existing property keeps its stored type and only gets the
		/// new value; the type switch applies only when a new property has to be created.
		/// </summary>
		internal void SetValue<T>(cdlvYS tag, T value) {
			// For a non-nullable value type T this comparison is always false.
			if(value == null) {
				if(Contains(tag))
					Remove(tag);
				return;
			}

			AumCla property = this[tag];
			if(property != null) {
				property.ctQlMN = value;
				return;
			}

			switch(typeof(T).Name) {
				case "String":
					Add(tag, (string)(object)value);
					return;

				case "Boolean":
					Add(tag, (bool)(object)value);
					return;

				case "Int32":
					Add(tag, (int)(object)value);
					return;

				// DateTime is stored as Time, not FloatingTime.
				case "DateTime":
					AddTime(tag, (DateTime)(object)value);
					return;

				case "Byte[]":
					AddBinary(tag, (byte[])(object)value);
					return;

				// For int? and similar, typeof(T).Name is "Nullable`1"; a non-null nullable boxes
				// to its underlying value, so the checks below see a plain int, bool or DateTime.
				// Any other underlying type throws.
				case "Nullable":
				case "Nullable`1":
					if(value is int) {
						Add(tag, (int)(object)value);
						return;
					}

					if(value is bool) {
						Add(tag, (bool)(object)value);
						return;
					}

					if (value is DateTime) {
						AddTime(tag, (DateTime)(object)value);
						return;
					}
					throw new InvalidOperationException("Invalid type specified.");

				default:
					throw new InvalidOperationException("Invalid type specified.");
			}
		}

		internal AumCla AddMultiple(BEjzWR definition, string[] value) {
			// The tag is the definition's BVuGOb plus 32768 (0x8000); for example 5 gives 32773
			// (0x8005). The four overloads below use the same offset.
			return AddMultiple((cdlvYS)(32768 + definition.BVuGOb), value);
		}

		internal AumCla Add(BEjzWR definition, string value) {
			return Add((cdlvYS)(32768 + definition.BVuGOb), value);
		}

		internal AumCla Add(BEjzWR definition, int value) {
			return Add((cdlvYS)(32768 + definition.BVuGOb), value);
		}

		internal AumCla Add(BEjzWR definition, bool value) {
			return Add((cdlvYS)(32768 + definition.BVuGOb), value);
		}

		internal AumCla Add(BEjzWR definition, double value) {
			return Add((cdlvYS)(32768 + definition.BVuGOb), value);
		}

		internal override AumCla uAZzG(AumCla property) {
			// The duplicate check runs before any index is touched, so a repeated tag throws
			// MessageException and leaves the collection unchanged.
			if(this._hashTag.ContainsKey(property.AVfDxb))
				throw new MessageException("Collection already contains specified property (Tag:{0}).", property.AVfDxb);

			// store in _hashTag
			this._hashTag.Add(property.AVfDxb, property);

			// Tagged properties are indexed by tag only; numerically named ones are also grouped
			// by LID and string-named ones by name, so several tags can share one LID or name.
			switch(property.czRVqm) {
				case AiVfJL.Tagged:
					break;
				case AiVfJL.NumericalNamed:
					// Group collections are created on first use with the same owner as this
					// collection.
					if(!this._hashLid.ContainsKey(property.xmQUC))
						this._hashLid.Add(property.xmQUC, new kvKnGZ<AumCla>(Owner));
					this._hashLid[property.xmQUC].uAZzG(property);
					break;
				case AiVfJL.StringNamed:
					if(!this._hashName.ContainsKey(property.CeZLkKZ))
						this._hashName.Add(property.CeZLkKZ, new kvKnGZ<AumCla>(Owner));
					this._hashName[property.CeZLkKZ].uAZzG(property);
					break;
				default:
					throw new InvalidOperationException("Unknown kind.");
			}

			return base.uAZzG(property);
		}

		/// <summary>
		/// Gets a property with the specified tag.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <returns>Property with the specified tag.</returns>
		[System.Runtime.CompilerServices.IndexerName("bzBBrJZ")]
		public AumCla this[cdlvYS tag] {
			// The three indexers share the name bzBBrJZ through IndexerName and differ only by key
			// type; each returns null instead of throwing when the key is absent.
			get {
				AumCla property;
				if(this._hashTag.TryGetValue(tag, out property))
					return property;
				else
					return null;
			}
		}

		/// <summary>
		/// Gets properties with the specified LID.
		/// </summary>
		/// <param name="lid">Property LID.</param>
		/// <returns>Properties with the specified LID.</returns>
		[System.Runtime.CompilerServices.IndexerName("bzBBrJZ")]
		public kvKnGZ<AumCla> this[CBeirk lid] {
			get {
				kvKnGZ<AumCla> properties;
				if(this._hashLid.TryGetValue(lid, out properties))
					return properties;
				else
					return null;
			}
		}

		/// <summary>
		/// Gets properties with the specified Name.
		/// </summary>
		/// <param name="name">Property name.</param>
		/// <returns>Properties with the specified name</returns>
		[System.Runtime.CompilerServices.IndexerName("bzBBrJZ")]
		public kvKnGZ<AumCla> this[string name] {
			get {
				kvKnGZ<AumCla> properties;
				// Names are keyed with the default string comparer, so lookup is case-sensitive; a
				// null name throws ArgumentNullException.
				if(this._hashName.TryGetValue(name, out properties))
					return properties;
				else
					return null;
			}
		}

		/// <summary>
		/// Adds Integer16 property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla Add(cdlvYS tag, short value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.Integer16, value));
		}

		/// <summary>
		/// Adds Integer32 property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla Add(cdlvYS tag, int value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.Integer32, value));
		}

		/// <summary>
		/// Adds Integer64 property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla Add(cdlvYS tag, long value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.Integer64, value));
		}

		/// <summary>
		/// Adds Floating32 property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla Add(cdlvYS tag, float value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.Floating32, value));
		}

		/// <summary>
		/// Adds Floating64 property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla Add(cdlvYS tag, double value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.Floating64, value));
		}

		/// <summary>
		/// Adds Currency property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddCurrency(cdlvYS tag, decimal value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.Currency, value));
		}

		/// <summary>
		/// Adds FloatingTime property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddFloatingTime(cdlvYS tag, DateTime value) {
			// FloatingTime and Time are distinct stored types for the same DateTime input;
			// SetValue uses AddTime.
			return uAZzG(new AumCla(this, tag, bAZRJR.FloatingTime, value));
		}

		/// <summary>
		/// Adds Time property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddTime(cdlvYS tag, DateTime value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.Time, value));
		}


		/// <summary>
		/// Adds ErrorCode property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddErrorCode(cdlvYS tag, int value) {
			// The int is stored as ErrorCode, not Integer32, so GetNamedValue<int> does not match
			// it.
			return uAZzG(new AumCla(this, tag, bAZRJR.ErrorCode, value));
		}

		/// <summary>
		/// Adds Boolean property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla Add(cdlvYS tag, bool value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.Boolean, value));
		}

		/// <summary>
		/// Adds String property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla Add(cdlvYS tag, string value) {
			// Owner.bhjgGDZ picks the stored string type: Unicode when true, String8 when false.
			// The multi-value string overload follows the same rule.
			return uAZzG(new AumCla(this, tag, (bAZRJR)(Owner.bhjgGDZ ? bAZRJR.Unicode : bAZRJR.String8), value));
		}

		/// <summary>
		/// Adds Binary property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddBinary(cdlvYS tag, byte[] value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.Binary, value));
		}

		/// <summary>
		/// Adds Guid property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla Add(cdlvYS tag, Guid value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.Guid, value));
		}

		/// <summary>
		/// Adds Multiple Integer16 property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddMultiple(cdlvYS tag, short[] value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.MultipleInteger16, value));
		}

		/// <summary>
		/// Adds Multiple Integer32 property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddMultiple(cdlvYS tag, int[] value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.MultipleInteger32, value));
		}

		/// <summary>
		/// Adds Multiple Integer64 property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddMultiple(cdlvYS tag, long[] value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.MultipleInteger64, value));
		}

		/// <summary>
		/// Adds Multiple Floating32 property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddMultiple(cdlvYS tag, float[] value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.MultipleFloating32, value));
		}

		/// <summary>
		/// Adds Multiple Floating64 property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddMultiple(cdlvYS tag, double[] value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.MultipleFloating64, value));
		}

		/// <summary>
		/// Adds Multiple Currency property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddMultipleCurrency(cdlvYS tag, decimal[] value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.MultipleCurrency, value));
		}

		/// <summary>
		/// Adds Multiple FloatingTime property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddMultipleFloatingTime(cdlvYS tag, DateTime[] value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.MultipleFloatingTime, value));
		}

		/// <summary>
		/// Adds Multiple Time property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddMultipleTime(cdlvYS tag, DateTime[] value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.MultipleTime, value));
		}

		/// <summary>
		/// Adds Multiple Guid property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddMultiple(cdlvYS tag, Guid[] value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.MultipleGuid, value));
		}

		/// <summary>
		/// Adds Multiple String property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddMultiple(cdlvYS tag, string[] value) {
			return uAZzG(new AumCla(this, tag, (bAZRJR)(Owner.bhjgGDZ ? bAZRJR.MultipleUnicode : bAZRJR.MultipleString8), value));
		}

		/// <summary>
		/// Adds Multiple Binary property to the collection.
		/// </summary>
		/// <param name="tag">Property tag.</param>
		/// <param name="value">Property value.</param>
		/// <returns>Added property.</returns>
		public AumCla AddMultipleBinary(cdlvYS tag, byte[][] value) {
			return uAZzG(new AumCla(this, tag, bAZRJR.MultipleBinary, value));
		}			
	}
}
