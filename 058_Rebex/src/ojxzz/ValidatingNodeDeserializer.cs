/*
 * Wraps another YamlDotNet node deserializer and runs DataAnnotations validation on every object
 * it produces, checking all properties. A failed validation throws out of deserialization. When
 * the inner deserializer declines a node, false is returned unchanged, so YamlDotNet can try its
 * other deserializers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using YamlDotNet.Core;
using YamlDotNet.Serialization;

namespace ojxzz;

public class ValidatingNodeDeserializer : INodeDeserializer
{
    private readonly INodeDeserializer inner;

    public ValidatingNodeDeserializer(INodeDeserializer innerDeserializer)
    {
        inner = innerDeserializer;
    }

    public bool Deserialize(IParser reader, Type expectedType, Func<IParser, Type, object?> nestedObjectDeserializer, [NotNullWhen(true)] out object? value, ObjectDeserializer rootDeserializer)
    {
        if (inner.Deserialize(reader, expectedType, nestedObjectDeserializer, out value, rootDeserializer))
        {
            var context = new ValidationContext(value);
            Validator.ValidateObject(value, context, true);
            return true;
        }

        return false;
    }
}
