using System.Collections.Generic;

namespace TheoryLibrary
{
    /// <summary>
    /// Represents an indefinite chromatic keyboard that permits movement in
    /// between notes.
    /// </summary>
    internal sealed class Keyboard
    {
        #region Chromatic Note Definitions

        /// <summary>
        /// A chromatic note with a natural accidental on the A pitch.
        /// </summary>
        internal static readonly NoteName A_NAT = new NoteName(
            'A', Enums.Accidental.natural);

        /// <summary>
        /// A chromatic note with a natural accidental on the B pitch.
        /// </summary>
        internal static readonly NoteName B_NAT = new NoteName(
            'B', Enums.Accidental.natural);

        /// <summary>
        /// A chromatic note with a natural accidental on the C pitch.
        /// </summary>
        internal static readonly NoteName C_NAT = new NoteName(
            'C', Enums.Accidental.natural);

        /// <summary>
        /// A chromatic note with a natural accidental on the D pitch.
        /// </summary>
        internal static readonly NoteName D_NAT = new NoteName(
            'D', Enums.Accidental.natural);

        /// <summary>
        /// A chromatic note with a natural accidental on the E pitch.
        /// </summary>
        internal static readonly NoteName E_NAT = new NoteName(
            'E', Enums.Accidental.natural);

        /// <summary>
        /// A chromatic note with a natural accidental on the F pitch.
        /// </summary>
        internal static readonly NoteName F_NAT = new NoteName(
            'F', Enums.Accidental.natural);

        /// <summary>
        /// A chromatic note with a natural accidental on the G pitch.
        /// </summary>
        internal static readonly NoteName G_NAT = new NoteName(
            'G', Enums.Accidental.natural);

        /// <summary>
        /// The sharp note on the 'A' pitch.
        /// </summary>
        internal static readonly NoteName A_SHARP = new NoteName(
            'A', Enums.Accidental.sharp);

        /// <summary>
        /// The sharp note on the 'C' pitch.
        /// </summary>
        internal static readonly NoteName C_SHARP = new NoteName(
            'C', Enums.Accidental.sharp);

        /// <summary>
        /// The sharp note on the 'D' pitch.
        /// </summary>
        internal static readonly NoteName D_SHARP = new NoteName(
            'D', Enums.Accidental.sharp);

        /// <summary>
        /// The sharp note on the 'F' pitch.
        /// </summary>
        internal static readonly NoteName F_SHARP = new NoteName(
            'F', Enums.Accidental.sharp);

        /// <summary>
        /// The sharp note on the 'G' pitch.
        /// </summary>
        internal static readonly NoteName G_SHARP = new NoteName(
            'G', Enums.Accidental.sharp);

        /// <summary>
        /// The flat note on the 'A' pitch.
        /// </summary>
        internal static readonly NoteName A_FLAT = new NoteName(
            'A', Enums.Accidental.flat);

        /// <summary>
        /// The flat note on the 'B' pitch.
        /// </summary>
        internal static readonly NoteName B_FLAT = new NoteName(
            'B', Enums.Accidental.flat);

        /// <summary>
        /// The flat note on the 'D' pitch.
        /// </summary>
        internal static readonly NoteName D_FLAT = new NoteName(
            'D', Enums.Accidental.flat);

        /// <summary>
        /// The flat note on the 'E' pitch.
        /// </summary>
        internal static readonly NoteName E_FLAT = new NoteName(
            'E', Enums.Accidental.flat);

        /// <summary>
        /// The flat note on the 'G' pitch.
        /// </summary>
        internal static readonly NoteName G_FLAT = new NoteName(
            'G', Enums.Accidental.flat);

        /// <summary>
        /// The chromatic evolution of an octave with sharps.
        /// </summary>
        private static readonly NoteName[] OCTAVE_WITH_SHARPS =
        {
            C_NAT, C_SHARP, D_NAT, D_SHARP, E_NAT, F_NAT, F_SHARP,
            G_NAT, G_SHARP, A_NAT, A_SHARP, B_NAT
        };

        /// <summary>
        /// The chromatic evolution of an octave with flats.
        /// </summary>
        private static readonly NoteName[] OCTAVE_WITH_FLATS =
        {
            C_NAT, D_FLAT, D_NAT, E_FLAT, E_NAT, F_NAT, G_FLAT,
            G_NAT, A_FLAT, A_NAT, B_FLAT, B_NAT
        };

        #endregion

        #region Member Variables

        /// <summary>
        /// A linked list of chromatic tones btw. C-1 and G9 beginning
        /// with the note C-1 and rising in a chromatic succession of sharps.
        /// </summary>
        private static LinkedList<NoteName> sharpKeyboard_ = null;

        /// <summary>
        /// A linked list of chromatic tones btw. C-1 and G9 beginning
        /// with the note C-1 and rising in a chromatic succession of flats.
        /// </summary>
        private static LinkedList<NoteName> flatKeyboard_ = null;

        /// <summary>
        /// The singleton instance of the Keyboard class.
        /// </summary>
        private static Keyboard instance_ = null;

        #endregion

        #region Constructors/Destructors (instance)

        /// <summary>
        /// Gets the default instance of the Keyboard singleton.
        /// </summary>
        public static Keyboard DefInstance
        {
            // Created lazily with no locking; both keyboard maps are static and rebuilt only if a
            // second instance is ever constructed.
            get
            {
                if (instance_ == null)
                    instance_ = new Keyboard();

                return instance_;
            }
        }

        /// <summary>
        /// Returns the fully-initialized keyboard map that uses sharps.
        /// </summary>
        public LinkedList<NoteName> SharpKeyboard
        {
            get { return sharpKeyboard_; }
        }

        /// <summary>
        /// Returns the fully-initialized keyboard map that uses flats.
        /// </summary>
        public LinkedList<NoteName> FlatKeyboard
        {
            get { return flatKeyboard_; }
        }

        /// <summary>
        /// Constructs a new Keyboard singleton and initializes the keyboard maps.
        /// </summary>
        private Keyboard()
        {        
            // Both maps are filled here, so SharpKeyboard and FlatKeyboard stay null until
            // DefInstance has been read once.
            sharpKeyboard_ = GetKeyboard(false);
            flatKeyboard_ = GetKeyboard(true);
        }

        #endregion

        #region Methods (static)

        /// <summary>
        /// Gets the keyboard map with the specified sharps/flats configuration.
        /// </summary>
        /// <param name="accidentalsAreFlat">The configuration of sharps/flats.</param>
        /// <returns>A LinkedList containing the Keyboard map.</returns>
        private static LinkedList<NoteName> GetKeyboard(bool accidentalsAreFlat)
        {
            NoteName[] chromaticSet =
                (accidentalsAreFlat) ? OCTAVE_WITH_FLATS : OCTAVE_WITH_SHARPS;

            LinkedList<NoteName> keyboard = new LinkedList<NoteName>();

            // Octaves -1 through 9 are walked, with the last one cut short, giving 11 × 12 − 4 =
            // 128 entries from C-1 to G9.
            for (int oct = Constants.OCTAVE_MIN; oct <= Constants.OCTAVE_MAX; oct++)
            {
                for (int pitch = 0; pitch < Constants.NOTES_IN_OCTAVE; pitch++)
                {
                    // Fresh NoteName objects are built per octave from the chromatic template's
                    // letter and accidental, so the shared octave-less constants are never placed
                    // in the list themselves.
                    char nChar = chromaticSet[pitch].NoteChar;
                    Enums.Accidental nAccidental = chromaticSet[pitch].NoteAccidental;

                    NoteName name = new NoteName(nChar, nAccidental, oct);

                    // Appending at Last keeps the list in rising pitch order; the empty-list case
                    // needs AddFirst because AddAfter requires an existing node.
                    if (keyboard.Last == null)
                        keyboard.AddFirst(name);
                    else
                        keyboard.AddAfter(keyboard.Last, name);

                    // break out after G9 but add everything up to that point.
                    if (oct == Constants.OCTAVE_MAX && name.NoteChar == 'G' && name.NoteAccidental == Enums.Accidental.natural) break;
                }
            }

            return keyboard;
        }

        #endregion
    }
}
