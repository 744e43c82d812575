/*
 * Two int enums with explicit values that are not contiguous; byurb has no zero member, and fceux
 * jumps from 2 up to 267, so an int such as 4 converts to a value with no name.
 */
namespace idwzl {
internal enum byurb {
    lxbqz = 1,

    nietu = 2,
}

internal enum fceux {
    hocdr = 2,

    imimc = 3,

    svslw = 5,

    iwhox = 6,

    qswvk = 18,

    rnidf = 25,

    epxaf = 29,

    xeqed = 30,

    wylmg = 32,

    paond = 39,

    reisx = 80,

    sbqck = 87,

    xzuun = 110,

    aobaj = 112,

    ghywg = 123,

    jhige = 145,

    nbsgl = 183,

    wdgxd = 206,

    mjnki = 267,
}
}
