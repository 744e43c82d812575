/*
 * Declares seven consecutive steps numbered 0 to 6, so default(StepKind) is Step0.
 */
using swhhl;

namespace swhhl
{
    internal enum StepKind : int {
        Step0 = 0,
        Step1 = 1,
        Step2 = 2,
        Step3 = 3,
        Step4 = 4,
        Step5 = 5,
        Step6 = 6,
    }
}
