namespace NHL95_ScoreCollector
{
    /// <summary>
    /// Byte values as stored in the save state; the order matches TeamNameShort, so the same byte
    /// casts to either enum.
    /// </summary>
    public enum TeamName : byte
    {
        anaheim = 0x00,  // ANAHEIM
        boston = 0x01,  // BOSTON
        buffalo = 0x02,  // BUFFALO
        calgary = 0x03,  // CALGARY
        chicago = 0x04,  // CHICAGO
        dallas = 0x05,  // DALLAS
        detroit = 0x06,  // DETROIT
        edmonton = 0x07,  // EDMONTON
        florida = 0x08,  // FLORIDA
        hartford = 0x09,  // HARTFORD
        los_angeles = 0x0A,  // L.A.
        montreal = 0x0B,  // MONTREAL
        new_jersey = 0x0C,  // N.JERSEY
        new_york_i = 0x0D,  // NY.ISLANDERS
        new_york_r = 0x0E,  // NY.RANGERS
        ottawa = 0x0F,  // OTTAWA
        philadelphia = 0x10,  // PHILADELPHIA
        pittsburgh = 0x11,  // PITTSBGH
        quebec = 0x12,  // QUEBEC
        san_jose = 0x13,  // SAN JOSE
        st_louis = 0x14,  // ST.LOUIS
        tampa_bay = 0x15,  // TAMPA BAY
        toronto = 0x16,  // TORONTO
        vancouver = 0x17,  // VANCOUVER
        washington = 0x18,  // WASHINGTON
        winnipeg = 0x19,  // WINNIPEG
        all_star_e = 0x1A,  // AS EAST
        all_star_w = 0x1B   // AS WEST
    }

    /// <summary>
    /// Same numbering as TeamName; these names appear in backup file names.
    /// </summary>
    public enum TeamNameShort : byte
    {
        ANH = 0x00,  // ANAHEIM
        BOS = 0x01,  // BOSTON
        BUF = 0x02,  // BUFFALO
        CGY = 0x03,  // CALGARY
        CHI = 0x04,  // CHICAGO
        DAL = 0x05,  // DALLAS
        DET = 0x06,  // DETROIT
        EDM = 0x07,  // EDMONTON
        FLA = 0x08,  // FLORIDA
        HFD = 0x09,  // HARTFORD
        LA = 0x0A,  // L.A.
        MTL = 0x0B,  // MONTREAL
        NJ = 0x0C,  // N.JERSEY
        NYI = 0x0D,  // NY.ISLANDERS
        NYR = 0x0E,  // NY.RANGERS
        OTW = 0x0F,  // OTTAWA
        PHI = 0x10,  // PHILADELPHIA
        PIT = 0x11,  // PITTSBGH
        QUE = 0x12,  // QUEBEC
        SJ = 0x13,  // SAN JOSE
        STL = 0x14,  // ST.LOUIS
        TB = 0x15,  // TAMPA BAY
        TOR = 0x16,  // TORONTO
        VAN = 0x17,  // VANCOUVER
        WSH = 0x18,  // WASHINGTON
        WPG = 0x19,  // WINNIPEG
        ASE = 0x1A,  // AS EAST
        ASW = 0x1B   // AS WEST
    }
}
