/*
 * Stores and fetches zwemy objects in the shared registry, keying each one by its xtwsz and zimpc
 * joined with a slash.
 */
namespace xxeeh {
    class EwsRoutableObjectFactory : TypedFactoryRegistrator<zwemy> {
        public static T GetObject<T>(string key) where T : zwemy {
            return TypedFactoryRegistrator<zwemy>.Get<T>(key);
        }

        public static void RegisterObject(zwemy item) {
            TypedFactoryRegistrator<zwemy>.Register(item, item.xtwsz + "/" + item.zimpc);
        }
    }
}
