/*
 * jnykj inherits klxfn, so its implementers must also take a bool flag and a cscfr value, besides
 * returning a cscfr from evktn.
 */
namespace idwzl {
internal interface gcepw {
    bool smrnr {
        get;
    }
}

internal interface klxfn {
    void onnun(bool flag);
    void yloag(cscfr value);
}

internal interface jnykj : klxfn {
    cscfr evktn();
}

internal interface mpret {
    void qpdmc(cscfr value);
    uasit edkoi(bool flag);
}
}
