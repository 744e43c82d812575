/*
 * Replaces YamlDotNet's object node deserializer so that an optional override can claim mapping
 * keys before normal property binding. The constructor copies the stock deserializer's object
 * factory, type inspector and unmatched-key flag by reflection. Deserialize builds the object and
 * offers each key to the override first. Otherwise it writes the value to the matching property,
 * and delays the write when the value arrives later through a promise.
 */
using System;
using FluentValidation;
using FluentValidation.Validators;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;
using YamlDotNet.Serialization;

namespace garrito
{
    public class OverridableObjectNodeDeserializer<T> : INodeDeserializer
    {
        private readonly IObjectFactory objectFactory;
        private readonly ITypeInspector typeDescriptor;
        private readonly bool ignoreUnmatched;
        private readonly ConfigurationDeserializationOverrideBase<T> deserializationOverride;

        public OverridableObjectNodeDeserializer(YamlDotNet.Serialization.NodeDeserializers.ObjectNodeDeserializer ond, ConfigurationDeserializationOverrideBase<T> nodeOverride = null)
        {
            // The nameof of this class's own fields is used as the private field name looked up on
            // ObjectNodeDeserializer, so renaming these fields changes which field is read.
            objectFactory = GetPrivateField<IObjectFactory>(nameof(objectFactory), ond);
            typeDescriptor = GetPrivateField<ITypeInspector>(nameof(typeDescriptor), ond);
            ignoreUnmatched = GetPrivateField<bool>(nameof(ignoreUnmatched), ond);
            deserializationOverride = nodeOverride;
        }

        public bool Deserialize(IParser parser, Type expectedType, Func<IParser, Type, object> nestedObjectDeserializer, out object value)
        {
            // A node that is not a mapping returns false with a null value, which lets the next
            // node deserializer in the chain handle it.
            if (parser.TryConsume<MappingStart>(out _))
            {
                value = objectFactory.Create(expectedType);
                while (parser.Accept<MappingEnd>(out _) == false)
                {
                    var key = parser.Consume<Scalar>();

                    if (deserializationOverride != null && deserializationOverride.Override(value, key.Value, parser, nestedObjectDeserializer))
                        continue;

                    var property = typeDescriptor.GetProperty(expectedType, null, key.Value, ignoreUnmatched);
                    // When no property matches, the value and all its nested events are skipped,
                    // so the loop resumes at the next key.
                    if (property == null)
                    {
                        parser.SkipThisAndNestedEvents();
                        continue;
                    }

                    var propertyValueAsObject = nestedObjectDeserializer(parser, property.Type);
                    // A promise means the value is resolved later. The write runs when the value
                    // becomes available and uses the object captured in target.
                    if (propertyValueAsObject is IValuePromise valuePromise)
                    {
                        var target = value;
                        valuePromise.ValueAvailable += v =>
                            property.Write(target, YamlDotNet.Serialization.Utilities.TypeConverter.ChangeType(v, property.Type));
                    }
                    else
                    {
                        var typedPropertyValue = YamlDotNet.Serialization.Utilities.TypeConverter.ChangeType(propertyValueAsObject, property.Type);
                        property.Write(value, typedPropertyValue);
                    }
                }
                parser.Consume<MappingEnd>();
            }
            else
            {
                value = null;
                return false;
            }
            return true;
        }


        private static TValue GetPrivateField<TValue>(string fieldName, YamlDotNet.Serialization.NodeDeserializers.ObjectNodeDeserializer deserializer)
            => (TValue)typeof(YamlDotNet.Serialization.NodeDeserializers.ObjectNodeDeserializer).GetField(fieldName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(deserializer);
    }
}
