namespace rtuin {
  internal class wdrjs : qhgcb<oniah> {
    public static T pbdvx<T>(string key) where T : oniah {
      return yjdcw<T>(key);
    }

    public static void qcusm(oniah id) {
      // The key is the two values joined by '/'.
      fnlot(id, id.rzbac + "/" + id.roqst);
    }
  }
}
