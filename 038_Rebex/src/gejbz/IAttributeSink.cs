/*
 * Receives either a read-only flag or a full rejtj attribute value.
 */
namespace gejbz
{
    internal interface IAttributeSink
    {
        void SetReadOnly(bool readOnly);

        void SetAttributes(rejtj attributes);
    }
}
