/*
 * Enumerates six chord kinds, from a single note to arpeggios.
 */
namespace SYRANO.Objects
{
    public enum ChordType
    {
        note,
        third,
        fifth,
        triad,
        ascendingArpeggio,
        descendingArpeggio
    }
}
