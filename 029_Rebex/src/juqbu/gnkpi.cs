namespace juqbu
{
    enum gnkpi : byte
    {
        hiqlk = 0,
        nuokn = 20,
        hoqgx = 21,
        xgorm = 22,
        yeual = 23,
    }
}
