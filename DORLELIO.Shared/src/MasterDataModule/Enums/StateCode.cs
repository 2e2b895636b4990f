/*
 * Sixteen two-letter codes with implicit values 0 to 15 in declaration order.
 */
namespace DORLELIO.Shared.MasterDataModule.Enums
{
    /// <summary>
    /// Inserting or reordering codes shifts every later stored value.
    /// </summary>
    public enum StateCode
    {
        BB,
        BE,
        BW,
        BY,
        HB,
        HE,
        HH,
        MV,
        NI,
        NW,
        RP,
        SH,
        SL,
        SN,
        ST,
        TH
    }
}
