/*
 * Fifteen ordered steps, Step0 through Step14, valued 0 to 14 in sequence.
 */
namespace RemoteTransfer {
  internal enum TransferStep /* : int */ {
    Step0 = 0,
    Step1,
    Step2,
    Step3,
    Step4,
    Step5,
    Step6,
    Step7,
    Step8,
    Step9,
    Step10,
    Step11,
    Step12,
    Step13,
    Step14
  }
}
