/*
 * Every jktmd call takes a string name, some also take a value, and they return jnykj, vrneg or
 * cscfr; jkkrf takes no name and returns fwlfx. coqxb takes one hhquf, and mkvig maps a byte array
 * and hands back two byte arrays through out parameters.
 */
namespace idwzl {
internal interface jktmd {
    jnykj vhewv(string name, string value);
    vrneg kfmbp(string name, eeazz kind, rtchs options);
    void cdxmh(string name);
    void jjvoc(string name);
    void gvysg(string name);
    cscfr engex(string name);
    void dpjol(string name, cscfr value);
    void mflsh(string name, string value);
    void unyqj(string name, string value);
    fwlfx jkkrf();
}

internal interface coqxb {
    void ranat(hhquf value);
}

internal interface mkvig {
    byte[] cliub(byte[] data);
    void tofbc(out byte[] first, out byte[] second);
}
}
