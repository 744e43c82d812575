/*
 * Lets YamlDotNet read and write abxxf values, and types assignable to it, as a single scalar. On
 * read the scalar text goes through abxxf.eccxr, and on write the value's ToString output is
 * emitted.
 */
using System;
using System.Reflection;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;
using YamlDotNet.Serialization;

namespace ojxzz;

public class SubnetAddressYamlConverter : IYamlTypeConverter
{
    public bool Accepts(Type type) => typeof(abxxf).GetTypeInfo().IsAssignableFrom(type);

    public object ReadYaml(IParser parser, Type type, ObjectDeserializer deserializer)
    {
        var scalar = parser.Consume<Scalar>();
        return abxxf.eccxr(scalar.Value);
    }

    public void WriteYaml(IEmitter emitter, object value, Type type, ObjectSerializer serializer)
    {
        var str = ((abxxf)value).ToString();
        emitter.Emit(new Scalar(str));
    }
}
