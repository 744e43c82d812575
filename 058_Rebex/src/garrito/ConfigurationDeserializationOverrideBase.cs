/*
 * Base for hooks that intercept individual YAML mapping keys during configuration deserialization
 * and queue actions for the finished object. The node deserializer calls Override for each key,
 * and the factory calls ApplyFinalResultActions once the whole document is read.
 */
using System;
using YamlDotNet.Core;

namespace garrito
{
    public abstract class ConfigurationDeserializationOverrideBase<T>
    {
        private readonly System.Collections.Generic.IList<Action<T>> finalResultActions
            = new System.Collections.Generic.List<Action<T>>();

        /// <summary>
        /// Performs the registered actions on the final deserialized object.
        /// </summary>
        public void ApplyFinalResultActions(T finalResult)
        {
            foreach (var action in finalResultActions)
                action(finalResult);
        }

        /// <summary>
        /// Returning true means the key was handled and its value events were consumed from parser;
        /// false lets normal property binding go ahead.
        /// </summary>
        public abstract bool Override(object obj, string name, IParser parser, Func<IParser, Type, object> nestedObjectDeserializer);

        protected void LogWarning(string fileName, string rule, string propertyName)
            => Serilog.Log.Warning("configuration warning ({fileName}): {propertyName} [{rule}]", fileName, propertyName, rule);

        protected void AddFinalResultAction(Action<T> action)
            => finalResultActions.Add(action);

        protected TValue DeserializeValue<TValue>(IParser parser, Func<IParser, Type, object> nestedObjectDeserializer)
            => (TValue)nestedObjectDeserializer(parser, typeof(TValue));
    }
}
