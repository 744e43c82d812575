/*
 * Lets YAML read and write SimpleSRPEnum, and any type assignable to it, as a plain scalar.
 * Reading passes the scalar text to SimpleSRPEnum.Maybe, and writing emits the value's ToString
 * text.
 */
using System;
using System.Reflection;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;
using YamlDotNet.Serialization;

namespace Rebex.SftpServer.ServiceApp;


public class YamlSimpleSRPEnumConverter : IYamlTypeConverter
{
    public bool Accepts(Type type)
    {
        return typeof(SimpleSRPEnum).GetTypeInfo().IsAssignableFrom(type);
    }

    public object ReadYaml(IParser parser, Type type, ObjectDeserializer deserializer)
    {
        var scalar = parser.Consume<Scalar>();

        return SimpleSRPEnum.Maybe(scalar.Value);
    }

    public void WriteYaml(IEmitter emitter, object? value, Type type, ObjectSerializer serializer)
    {
        var textOfEnum = ((SimpleSRPEnum)value!).ToString();
        emitter.Emit(new Scalar(textOfEnum));
    }
}
