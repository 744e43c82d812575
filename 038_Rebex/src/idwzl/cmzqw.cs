/*
 * Int enum with consecutive values 0, 1 and 2; kfvec is the default.
 */
namespace idwzl {
internal enum cmzqw {
    kfvec = 0,

    fkazz = 1,

    tlwvz = 2,
}
}
