/*
 * Plugs into YamlDotNet. One node deserializer decorator runs DataAnnotations validation on every
 * object its inner deserializer produces. Two type converters write IPAddressRange and PathMapping
 * values as single scalars and read them back.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using NetTools;
using Rebex.SftpServer.Config.RuntimeConfig;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;
using YamlDotNet.Serialization;

namespace Rebex.SftpServer.Config.YamlConfig
{
	public class BadNodeDeserializerDataAnnotationValidationWrapper : INodeDeserializer
	{
		private readonly INodeDeserializer _nodeDeserializer;

		public BadNodeDeserializerDataAnnotationValidationWrapper(INodeDeserializer nodeDeserializer)
		{
			_nodeDeserializer = nodeDeserializer;
		}

		public bool Deserialize(IParser reader, System.Type expectedType,
			Func<IParser, System.Type, object> nestedObjectDeserializer, out object value,
			ObjectDeserializer rootDeserializer)
		{
			// The wrapper adds validation only; deserialization itself and the returned flag come
			// from the inner deserializer unchanged.
			bool didDeserialize = _nodeDeserializer.Deserialize(reader, expectedType, nestedObjectDeserializer, out value, rootDeserializer);
			if (didDeserialize)
			{
				var context = new ValidationContext(value, null, null);
				// Passing true checks every property's attributes, not just Required. A failure
				// throws ValidationException and aborts the whole YAML read. Each nested object is
				// checked as soon as it is built.
				Validator.ValidateObject(value, context, true);
			}

			return didDeserialize;
		}
	}

	public class IpAddressRangeTypeConverter : IYamlTypeConverter
	{
		public bool Accepts(System.Type type)
		{
			// IsAssignableFrom lets subclasses of IPAddressRange use this converter too.
			return typeof(IPAddressRange).GetTypeInfo().IsAssignableFrom(type);
		}

		public object ReadYaml(IParser parser, System.Type type, ObjectDeserializer rootDeserializer)
		{
			// The overload with the extra serializer argument ignores that argument and forwards
			// to the simpler overload.
			return ReadYaml(parser, type);
		}

		public void WriteYaml(IEmitter emitter, object value, System.Type type, ObjectSerializer serializer)
		{
			WriteYaml(emitter, value, type);
		}

		public object ReadYaml(IParser parser, System.Type type)
		{
			Scalar scalar = parser.Consume<Scalar>();
			// Consumes exactly one scalar event. IPAddressRange.Parse throws on text it cannot
			// read, which fails the load.
			return IPAddressRange.Parse(scalar.Value);
		}

		public void WriteYaml(IEmitter emitter, object value, System.Type type)
		{
			string text = ((IPAddressRange)value).ToString();
			emitter.Emit(new Scalar(text));
		}
	}

	public class PathMappingTypeConverter : IYamlTypeConverter
	{
		public bool Accepts(System.Type type)
		{
			return type == typeof(PathMapping);
		}

		public object ReadYaml(IParser parser, System.Type type, ObjectDeserializer rootDeserializer)
		{
			return ReadYaml(parser, type);
		}

		public void WriteYaml(IEmitter emitter, object value, System.Type type, ObjectSerializer serializer)
		{
			WriteYaml(emitter, value, type);
		}

		public object ReadYaml(IParser parser, System.Type type)
		{
			Scalar scalar = parser.Consume<Scalar>();
			// The scalar layout is virtual path, physical path and access rights, separated by
			// '|'. Fewer than three parts throws IndexOutOfRangeException, parts past the third
			// are ignored, and a '|' inside a path shifts the fields.
			string[] parts = scalar.Value.Split('|');
			// The constructor receives All, but the initializer then replaces it. When the rights
			// text does not parse, GetValueOrDefault yields the enum's default value, not All.
			return new PathMapping(parts[0], parts[1], FileAccessRights.All)
			{
				FileAccess = PathMapping.ToFileAccessRights(parts[2]).GetValueOrDefault()
			};
		}

		public void WriteYaml(IEmitter emitter, object value, System.Type type)
		{
			var mapping = (PathMapping)value;
			if (value == null)
			{
				emitter.Emit(new Scalar(null));
				return;
			}

			// Writes the same three-part layout that ReadYaml splits, so a value survives a round
			// trip as long as neither path contains '|'.
			string text = mapping.VirtualPath + "|" + mapping.PhysicalPath + "|" +
			              PathMapping.SerializeFileAccessRights(mapping.FileAccess);
			emitter.Emit(new Scalar(text));
		}
	}
}
