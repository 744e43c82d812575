namespace rtuin {
  internal class tjugs : qhgcb<jwizo> {
    public static T dcvcu<T>(string key) where T : jwizo {
      return yjdcw<T>(key);
    }

    public static void bxkbt(jwizo id) {
      // Items are cached under this value alone; a null value maps to the empty key.
      fnlot(id, id.nhipb);
    }
  }
}
