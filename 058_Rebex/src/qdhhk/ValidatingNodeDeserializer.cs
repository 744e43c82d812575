/*
 * Wraps another YamlDotNet node deserializer and runs DataAnnotations validation on each object it
 * produces. A ValidationException thrown by Validator escapes from deserialization rather than
 * being turned into false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using YamlDotNet.Core;
using YamlDotNet.Serialization;

namespace qdhhk
{
    /// <summary>
    /// Decorates the default YAML deserializer to perform extra validation.
    /// </summary>
    public class ValidatingNodeDeserializer : INodeDeserializer
    {
        private readonly INodeDeserializer inner;

        public ValidatingNodeDeserializer(INodeDeserializer inner) => this.inner = inner;

        public bool Deserialize(IParser reader, Type expectedType, Func<IParser, Type, object?> nestedObjectDeserializer, [NotNullWhen(true)] out object? value, ObjectDeserializer deserializer)
        {
            // If the inner deserializer declines the node, false is returned without validation,
            // so YamlDotNet can try its other deserializers.
            if (!inner.Deserialize(reader, expectedType, nestedObjectDeserializer, out value, deserializer))
                return false;

            var validator = new ValidationContext(value);
            Validator.ValidateObject(value, validator, validateAllProperties: true);

            return true;
        }
    }
}
