/*
 * Factory contracts: one builds an xuqus from a logger, the other builds read-only operations.
 */
namespace brjca;

public delegate xuqus LoggedComponentFactory(Serilog.ILogger logger);
public interface IOperationFactory
{
    IReadOnlyOperation Create(sfxsc context, qcsko request);
}
