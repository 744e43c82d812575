/*
 * Holds three independent boolean flags, rydqg, jakpt and hzckh, each a read-write property over
 * its own private field, and all of them start false.
 */
namespace grcdc {
  internal class xtjmw {
    private bool firstFlag;
    private bool secondFlag;
    private bool thirdFlag;

    public xtjmw() {
      this.jakpt = false;
      this.rydqg = false;
      this.hzckh = false;
    }
    public bool rydqg {
      get {
        return firstFlag;
      }
      set {
        firstFlag = value;
      }
    }
    public bool jakpt {
      get {
        return secondFlag;
      }
      set {
        secondFlag = value;
      }
    }
    public bool hzckh {
      get {
        return thirdFlag;
      }
      set {
        thirdFlag = value;
      }
    }
  }
}
