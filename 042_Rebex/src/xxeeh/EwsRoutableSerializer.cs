/*
 * Stores avfhc serializers in the shared registry under their vklce value, and fetches them by
 * type and that key.
 */
namespace xxeeh {
    class EwsRoutableSerializer : TypedFactoryRegistrator<avfhc> {
        public static T GetSerializer<T>(string key) where T : avfhc {
            return TypedFactoryRegistrator<avfhc>.Get<T>(key);
        }

        public static void RegisterSerializer(avfhc serializer) {
            TypedFactoryRegistrator<avfhc>.Register(serializer, serializer.vklce);
        }
    }
}
