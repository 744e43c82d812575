/*
 * Wraps another YamlDotNet node deserializer so that each object it produces is checked against
 * its DataAnnotations attributes right away. Nodes the inner deserializer declines return false,
 * leaving them to other deserializers.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using YamlDotNet.Serialization;

namespace Rebex.SftpServer;

public class SftpServerIDeserializer : INodeDeserializer
{
    private readonly INodeDeserializer _objectDeserializer;

    public SftpServerIDeserializer(INodeDeserializer objectDeserializer)
    {
        _objectDeserializer = objectDeserializer;
    }

    public bool Deserialize(YamlDotNet.Core.IParser reader, System.Type expectedType, Func<YamlDotNet.Core.IParser, System.Type, object?> nestedObjectDeserializer, [NotNullWhen(true)] out object? value, ObjectDeserializer rootDeserializer)
    {
        if (_objectDeserializer.Deserialize(reader, expectedType, nestedObjectDeserializer, out value, rootDeserializer))
        {
            // validate
            var validationContext = new System.ComponentModel.DataAnnotations.ValidationContext(value);
            // With validateAllProperties set, every property attribute is checked, not only
            // Required; a failure throws ValidationException out of Deserialize and stops the YAML
            // load.
            System.ComponentModel.DataAnnotations.Validator.ValidateObject(value, validationContext, validateAllProperties: true);
            return true;
        }

        return false;
    }
}
