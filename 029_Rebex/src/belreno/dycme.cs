/*
 * Extends fudjl with two crtgy factories that take a context and options, one of them also odbfl
 * header flags, and two methods that return bvdmk<crtgy> from encoded bytes.
 */
namespace belreno
{
      interface dycme : fudjl
    {
        crtgy imtiy(vxopx context, wyxoj options);

        crtgy lkfhw(vxopx context, wyxoj options, odbfl headerFlags);

        bvdmk<crtgy> uqmzs(mtyfy<byte> encodedHeaders);

        bvdmk<crtgy> qrodp(mtyfy<byte> encodedPostMessageInfo);
    }
}
