/*
 * Registry of jwizo instances keyed by their nhipb value, with typed lookup.
 */
namespace rtuin {
  internal class tjugs : TypedFactoryRegistrator<jwizo> {
    public static T dcvcu<T>(string key) where T : jwizo {
      return Get<T>(key);
    }

    public static void bxkbt(jwizo id) {
      Register(id, id.nhipb);
    }
  }
}
