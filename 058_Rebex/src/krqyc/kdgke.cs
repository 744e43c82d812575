/*
 * Deserializes YAML mappings into objects with the same factory, type inspector and
 * ignore-unmatched setting as an existing ObjectNodeDeserializer, which it reads by reflection.
 * For each key it first offers the key to an optional mlnoh hook and falls back to normal property
 * lookup only if the hook declines. mlnoh subclasses can also queue actions with voawc, which
 * cxlxc later runs in registration order.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Serilog;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NodeDeserializers;
using YamlDotNet.Serialization.Utilities;

namespace krqyc;

public class jqjpn<T0> : INodeDeserializer // ObjectNodeDeserializer, minimally modified with hooks
{
	private readonly IObjectFactory dxwkl;

	private readonly ITypeInspector kbjrv;

	private readonly bool xyssv;

	private readonly mlnoh<T0> yhdvw;

	public jqjpn(ObjectNodeDeserializer p0, mlnoh<T0> p1 = null)
	{
		// These private field names must match the fields of YamlDotNet's ObjectNodeDeserializer;
		// if one is missing, GetField returns null and the GetValue call throws.
		dxwkl = utmdl<IObjectFactory>("objectFactory");
		kbjrv = utmdl<ITypeInspector>("typeInspector");
		xyssv = utmdl<bool>("ignoreUnmatched");
		yhdvw = p1;

		TValue utmdl<TValue>(string fieldName)
		{
			return (TValue)typeof(ObjectNodeDeserializer).GetField(fieldName, BindingFlags.Instance|BindingFlags.NonPublic)!.GetValue(p0);
		}
	}

	public bool Deserialize(IParser parser, Type expectedType, Func<IParser, Type, object> nestedObjectDeserializer, out object value)
	{
		// Returning false with no events consumed lets the next deserializer in the chain handle
		// the node.
		if (!parser.TryConsume<MappingStart>(out var _))
		{
			value = null;
			return false;
		}
		value = dxwkl.Create(expectedType);
		while (!parser.Accept<MappingEnd>(out _))
		{
			var source = parser.Consume<Scalar>();
			// When Override returns true it must have consumed the key's value events, because the
			// loop goes straight to reading the next key scalar.
			if (yhdvw != null && yhdvw.Override(value, source.Value, parser, nestedObjectDeserializer))
			{
				continue;
			}
			var property = kbjrv.GetProperty(expectedType, null, source.Value, xyssv);
			if (property == null)
			{
				// Unknown keys reach here only when the inspector returns null rather than
				// throwing, which depends on the ignore-unmatched flag; the value and any nested
				// events are discarded.
				parser.SkipThisAndNestedEvents();
				continue;
			}
			object obj = nestedObjectDeserializer(parser, property.Type);
			// A promise is returned when the value is an alias whose anchor is not resolved yet,
			// so the write is deferred to a handler that captures this object and property.
			if (!(obj is IValuePromise ph))
			{
				object value2 = TypeConverter.ChangeType(obj, property.Type);
				property.Write(value, value2);
			}
			else
			{
				var target = value;
				ph.ValueAvailable += gxkwf;

				void gxkwf(object p0)
				{
					var obj = TypeConverter.ChangeType(p0, property.Type);
					property.Write(target, obj);
				}
			}
		}
		parser.Consume<MappingEnd>();
		return true;
	}
}

public abstract class mlnoh<T0>
{
	private readonly IList<Action<T0>> leaaf = new List<Action<T0>>();

	/// <summary>
	/// Return true only after fully consuming the value for the name; returning false leaves the
	/// parser positioned at the value.
	/// </summary>
	public abstract bool Override(
		object obj,
		string name,
		IParser parser,
		Func<IParser, Type, object> nestedObjectDeserializer);

	public void cxlxc(T0 p0)
	{
		for (var index = 0; index < leaaf.Count; index++)
		{
			var val = leaaf[index];
			val(p0);
		}
	}

	protected void jrtzu(string p0, string p1, string p2)
	{
		// The template receives p0, p2 and p1 in that order, so the second and third placeholders
		// take the third and second arguments.
		Log.Warning(global::af.av(34692), p0, p2, p1);
	}
	
	protected void voawc(Action<T0> p0)
	{
		leaaf.Add(p0);
	}

	/// <summary>
	/// The cast throws if the nested deserializer yields an object that is not a TValue.
	/// </summary>
	protected TValue mzayz<TValue>(IParser p0, Func<IParser, Type, object> p1)
	{
		return (TValue)p1(p0, typeof(TValue));
	}
}
