/*
 * A block that also holds and enumerates child blocks, and exposes its nested containers, its
 * items, its owner and a way to add a block.
 */
using System.Collections;
using System.Collections.Generic;
 
#pragma warning disable CA1416
namespace oxiyh {
internal interface IBlockContainer : ncoxf, System.Collections.Generic.IEnumerable<ncoxf>, System.Collections.IEnumerable {
System.Collections.Generic.IEnumerable<IBlockContainer> GetContainers();
System.Collections.Generic.IEnumerable<cotmi> GetItems();
ncoxf AddBlock(ncoxf code_block);
oegfn GetOwner();
}
}
