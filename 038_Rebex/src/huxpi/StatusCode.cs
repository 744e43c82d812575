/*
 * The four negative values carry failure names and the positive ones status names. Positive
 * numbering has gaps, and Status12 is declared last despite its smaller value.
 */
namespace huxpi;
internal enum StatusCode
{
Failure4 = -4,
Failure3 = -3,
Failure2 = -2,
Failure1 = -1,
Status1 = 1,
Status2 = 2,
Status3 = 3,
Status4 = 4,
Status5 = 5,
Status6 = 6,
Status10 = 10,
Status16 = 16,
Status17 = 17,
Status19 = 19,
Status20 = 20,
Status22 = 22,
Status23 = 23,
Status24 = 24,
Status25 = 25,
Status26 = 26,
Status27 = 27,
Status28 = 28,
Status30 = 30,
Status12 = 12
}
