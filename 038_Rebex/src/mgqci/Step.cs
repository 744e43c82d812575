/*
 * Six steps numbered implicitly 0 through 5, with Step0 as the default value.
 */
namespace mgqci
{
    public enum Step
    {
        Step0,
        Step1,
        Step2,
        Step3,
        Step4,
        Step5
    }
}
