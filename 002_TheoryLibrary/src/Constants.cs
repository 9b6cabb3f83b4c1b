namespace TheoryLibrary
{
    /// <summary>
    /// A container for assorted constants used throughout the Theory Library.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The number of distinct notes in a diatonic scale.
        /// </summary>
        public const int NOTES_IN_HEPTATONIC = 7;

        /// <summary>
        /// The number of distinct notes in an octave.
        /// </summary>
        public const int NOTES_IN_OCTAVE = 12;

        /// <summary>
        /// The number of distinct notes that MIDI supports, including multiple octaves.
        /// </summary>
        public const int NOTES_IN_MIDI = 127;

        /// <summary>
        /// The lowest MIDI octave
        /// </summary>
        public const int OCTAVE_MIN = -1;

        /// <summary>
        /// The highest MIDI octave
        /// </summary>
        public const int OCTAVE_MAX = 9;

        /// <summary>
        /// The number of MIDI ticks in a whole beat.
        /// I.e., the PPQ is 4 times this.
        /// </summary>
        public const int WHOLE_BEAT = 4;

        /// <summary>
        /// The letter name of the first note of the heptatonic scale.
        /// </summary>
        public const char FIRST_NOTE = 'C';
        /// <summary>
        /// The letter name of the last note of the heptatonic scale.
        /// </summary>
        public const char LAST_NOTE = 'G';

        /// <summary>
        /// The PPQ that is assumed for all <code>Sequences</code>.
        /// </summary>
        public const int PPQ = 24;

        /// <summary>
        /// The maximum General MIDI (defined in https://www.midi.org/specifications/item/general-midi-level-1-specification-smf-format-0-and-1) value
        /// </summary>
        public const int MAX_PROGRAM = 128;

        /// <summary>
        /// The minimum General MIDI (defined in https://www.midi.org/specifications/item/general-midi-level-1-specification-smf-format-0-and-1) value
        /// </summary>
        public const int MIN_PROGRAM = 1;

        /// <summary>
        /// The maximum BPM value in <code>Sequences</code>
        /// </summary>
        public const int MAX_BPM = 300;
        /// <summary>
        /// The minimum BPM value in <code>Sequences</code>
        /// </summary>
        public const int MIN_BPM = 1;
    }
}
