/*
 * Contract to handle one cgmri item or process a leces source with options.
 */
namespace lanbelio;

public interface IHandler
{
    void Handle(cgmri item);

    void Process(leces source, muoqp options);
}
