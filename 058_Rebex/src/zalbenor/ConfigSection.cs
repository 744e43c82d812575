/*
 * Names the configuration areas; None is the zero default.
 */
namespace zalbenor;

public enum ConfigSection
{
    None = 0,
    Server = 1,
    Users = 2,
    Groups = 3,
    Sftp = 4,
    Ftp = 5,
    Shell = 6,
    Logging = 7,
    Service = 8,
    Firewall = 9,
}
