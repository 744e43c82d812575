using System.Net.Sockets;
using System.Net.Security;


namespace Ews.Internal
{
    /// <summary>
    /// Provides access to predefined instances of <see cref="ElementSerializer"/> derived types.
    /// </summary>
    internal class SerializerFactory : InstanceFactory<ElementSerializer>
    {

        /// <summary>
        /// Finds a serializer registered under its element name for the exact type T; returns null
        /// when none is registered.
        /// </summary>
        public static T GetSerializer<T>(string p0)
            where T : ElementSerializer
        {
            return InstanceFactory<ElementSerializer>.GetInstance<T>(p0);
        }

        /// <summary>
        /// Serializers of the same type that share an ElementName clash; the one registered first
        /// is kept and later ones are ignored.
        /// </summary>
        public static void RegisterSerializer(ElementSerializer p0)
        {
            InstanceFactory<ElementSerializer>.Register(p0, p0.ElementName);
        }

    }
}
