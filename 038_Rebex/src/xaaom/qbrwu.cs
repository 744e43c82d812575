/*
 * Two method pairs: an int-taking method returning searc<T0> or T0[], and a void method that
 * accepts that type back.
 */
namespace xaaom;

internal interface qbrwu<T0>
{
    searc<T0> knrgh(int p0);

    void szyyu(searc<T0> p0);

    T0[] aqaym(int p0);

    void zqkmc(T0[] p0);
}
