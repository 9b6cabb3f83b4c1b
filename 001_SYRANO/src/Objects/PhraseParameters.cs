/*
 * Settings struct handed to phrase generation: rhythm lock, duration and octave ranges, beats,
 * candidate triads with optional first and last indices into them, transpose and polyphony.
 */
using TheoryLibrary;

namespace SYRANO.Objects
{
    public struct PhraseParameters
    {
        public bool PreserveRhythm;

        public Enums.Duration MinDuration;

        public Enums.Duration MaxDuration;

        public int Beats;

        public Triad[] Triads;

        public int? FirstTriad;

        public int? LastTriad;

        public int MaxOctave;

        public int MinOctave;

        public int Transpose;

        public int Polyphony;

        public bool RandomInversions;

        public bool RandomPolyphony;
    }
}
