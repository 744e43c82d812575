/*
 * Base for packets. Each packet fixes its qxzpj kind at construction and writes its own body in
 * toqoc.
 */
using System.Runtime.CompilerServices;

namespace xaaom;

internal abstract class zmgfm {
    private readonly qxzpj packetKind;

    public qxzpj ymkbu {
        get { return this.packetKind; }
    }

    public zmgfm(qxzpj kind) {
        this.packetKind = kind;
    }

    public abstract void toqoc(pepks writer);
}
