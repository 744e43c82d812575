/*
 * Key file formats; Unknown is the zero default.
 */
namespace zalbenor;

public enum KeyFileFormat
{
    Unknown = 0,
    OpenSsh = 1,
    Putty = 2,
    Pem = 3,
}
