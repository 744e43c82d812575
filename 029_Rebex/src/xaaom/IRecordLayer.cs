/*
 * Combines trbxb, ucblh and disposal, adding Attach to a miakm target.
 */
namespace xaaom;

internal interface IRecordLayer : trbxb, ucblh, System.IDisposable
{
    void Attach(miakm target);
}
