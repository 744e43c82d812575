/*
 * Where keys are kept: default, memory, or machine; zero means Default.
 */
namespace tvxml
{
    public enum KeyStorage
    {
        Default = 0,
        Memory = 1,
        Machine = 2,
    }
}
