/*
 * fhnes is a mutable struct of four public int fields; it is copied by value on assignment and is
 * all zeros by default.
 */
namespace idwzl {
internal struct fhnes {
    public int goqev;
    public int yowzs;
    public int izjvd;
    public int gigqz;
}
}
