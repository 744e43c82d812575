/*
 * Members run from 1 to 15 by implicit increment; no member is 0, so default(ebahn) has no name.
 */
namespace belreno
{
      enum ebahn
    {
        upwse = 1,

        boanl,

        akwhj,

        bxubi,

        obfde,

        fdkua,

        nmdxe,

        mzdeb,

        pkasl,

        kqrgk,

        tfooq,

        cbrxv,

        bsgmj,

        dasti,

        pjjwi
    }
}
