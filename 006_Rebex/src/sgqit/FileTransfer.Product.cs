/*
 * Builds a fresh product descriptor from fixed values on each call.
 */
using sgqit;

namespace sgqit;

static class ProductInfo {
    public static jhymg Create() => new((rlwcq)8, "FileTransfer", 8509, "R6.12", ".NET 7.0", bvnul.yshrv);
}
