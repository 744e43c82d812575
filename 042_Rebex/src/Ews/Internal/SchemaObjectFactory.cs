namespace Ews.Internal
{
    /// <summary>
    /// Provides access to predefined instances of <see cref="SchemaObject"/> derived types.
    /// </summary>
    internal class SchemaObjectFactory : InstanceFactory<SchemaObject>
    {

        /// <summary>
        /// The key must match the one RegisterObject builds from Namespace and Name, for example
        /// "ns/Item" for namespace "ns" and name "Item".
        /// </summary>
        public static T GetObject<T>(string p0)
            where T : SchemaObject
        {
            return InstanceFactory<SchemaObject>.GetInstance<T>(p0);
        }

        /// <summary>
        /// Two objects of the same type with equal Namespace and Name clash, and only the first one
        /// is kept.
        /// </summary>
        public static void RegisterObject(SchemaObject p0)
        {
            InstanceFactory<SchemaObject>.Register(p0, p0.Namespace + "/" + p0.Name);
        }

    }
}
