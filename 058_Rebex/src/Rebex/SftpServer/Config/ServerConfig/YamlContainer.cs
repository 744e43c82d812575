using System;
using YamlDotNet.Core;
using YamlDotNet.RepresentationModel;
using YamlDotNet.Serialization;

namespace Rebex.SftpServer.Config.ServerConfig;

/// <summary>
/// A YAML type converter that reads and writes a T through a YAML mapping node; the subclass maps the
/// node's keys. Written from its caller, ServerConfigurationYamlConverter; no file declared it.
/// </summary>
public abstract class YamlContainer<T> : IYamlTypeConverter
{
	protected abstract T ConvertFromYaml(YamlMappingNode yaml);

	protected abstract YamlMappingNode ConvertToYaml(T value);

	public bool Accepts(Type type) => type == typeof(T);

	public object ReadYaml(YamlDotNet.Core.IParser parser, Type type, ObjectDeserializer rootDeserializer)
	{
		return ConvertFromYaml((YamlMappingNode)rootDeserializer(typeof(YamlMappingNode)));
	}

	public void WriteYaml(YamlDotNet.Core.IEmitter emitter, object value, Type type, ObjectSerializer serializer)
	{
		((IYamlConvertible)ConvertToYaml((T)value)).Write(emitter, serializer);
	}
}
