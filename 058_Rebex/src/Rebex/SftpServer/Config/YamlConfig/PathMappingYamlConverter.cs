/*
 * Converts a RuntimeConfig PathMapping to and from one YAML scalar made of three pipe-separated
 * parts: the virtual path, the physical path and the file access rights text. ReadYaml splits the
 * scalar and WriteYaml joins the same three values in the same order, so the two methods must be
 * changed together.
 */
using VirtualPath = Rebex.SftpServer.Config.RuntimeConfig.PathMapping;
using System;
using YamlDotNet.Serialization;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;

namespace Rebex.SftpServer.Config.YamlConfig;


public class PathMappingYamlConverter : IYamlTypeConverter
{
    public bool Accepts(Type type)
    {
        return type == typeof(VirtualPath);
    }

    public object? ReadYaml(IParser parser, Type type, ObjectDeserializer deserializer)
    {
        var scalar = parser.Consume<Scalar>();
        var scalarText = scalar.Value;

        var components = scalarText.Split('|');
        // For a scalar such as a|b|c, a becomes the virtual path, b the physical path, and c is
        // parsed as rights. If ToFileAccessRights yields null, the FileAccessRights.All passed to
        // the constructor is replaced by the enum's default value.
        return new VirtualPath(components[0], components[1], FileAccessRights.All)
        {
            FileAccess = VirtualPath.ToFileAccessRights(components[2]).GetValueOrDefault()
        };
    }

    public void WriteYaml(IEmitter emitter, object? value, Type type, ObjectSerializer serializer)
    {
        if (value is null)
        {
            // A null mapping is written as a null scalar rather than as an empty three-part
            // string.
            emitter.Emit(new Scalar(null));
            return;
        }

        var virtualPath = (VirtualPath)value;
        var yamlText = $"{virtualPath.VirtualPath}|{virtualPath.PhysicalPath}|{VirtualPath.SerializeFileAccessRights(virtualPath.FileAccess)}";
        emitter.Emit(new Scalar(yamlText));
    }


}
