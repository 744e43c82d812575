/*
 * Registry of oniah instances keyed as rzbac and roqst joined by a slash, e.g. "a/b".
 */
namespace rtuin {
  internal class wdrjs : TypedFactoryRegistrator<oniah> {
    public static T pbdvx<T>(string key) where T : oniah {
      return Get<T>(key);
    }

    public static void qcusm(oniah id) {
      Register(id, id.rzbac + "/" + id.roqst);
    }
  }
}
