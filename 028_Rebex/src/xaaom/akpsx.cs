/*
 * Packet holding a bzpcv kind and a user name; toqoc writes the kind as an int, then the name,
 * then a trailing zero.
 */
namespace xaaom;

internal class akpsx : zmgfm {
    private readonly bzpcv kind;
    private readonly string userName;

    public bzpcv eqkdf {
        get { return this.kind; }
    }

    public string wjzzb {
        get { return this.userName; }
    }

    public override void toqoc(pepks writer) {
        writer.breif((int)kind);

        writer.lgwak(this.userName);
        writer.breif(0);
    }

    public akpsx(bzpcv kind, string userName) : base(qxzpj.ntpyc) {
        this.kind = kind;

        this.userName = userName;
    }
}
