/*
 * Builds a major or minor scale from a tonic by walking the flat or sharp keyboard list, then
 * forms the seven triads by stacking every other scale note. The step tables give how many
 * keyboard nodes separate each note from the one before, and they run past one octave so that
 * every triad's upper notes exist. GetTriadNotes reads those cached triads and raises notes by
 * octaves for the inversions.
 */
namespace TheoryLibrary
{
    using System;
    using System.Collections.Generic;

    internal sealed class Scale
    {
        /// <summary>
        /// Both tables start with 0, so entry 0 is the tonic itself. Each later entry is the
        /// distance from the previous scale note: the major 2, 2, 1 puts the second, third and
        /// fourth notes 2, 4 and 5 nodes above the tonic.
        /// </summary>
        private static readonly int[] minorDegrees_ = { 0, 2, 1, 2, 2, 1, 2, 2, 2, 1, 2, 2, 1, 2, 2 };
        private static readonly int[] majorDegrees_ = { 0, 2, 2, 1, 2, 2, 2, 1, 2, 2, 1, 2, 2, 2, 1 };
        private bool accidentalsAreFlat_ = false;
        private NoteName tonic_ = null;
        private Enums.ScaleType type_ = Enums.ScaleType.major;
        private NoteName[] scaleNotes_ = null;
        private List<Chord> scaleTriads_ = null;
        private int[] degrees = null;

        public Scale(NoteName tonic, Enums.ScaleType type, bool accidentalsAreFlat)
        {
            accidentalsAreFlat_ = accidentalsAreFlat;
            tonic_ = tonic;
            type_ = type;
            // Any type other than major is treated as minor.
            switch (type_)
            {
                case Enums.ScaleType.major:
                    degrees = majorDegrees_;
                    scaleNotes_ = new NoteName[majorDegrees_.Length];
                    scaleTriads_ = new List<Chord>();
                    break;
                default:
                    degrees = minorDegrees_;
                    scaleNotes_ = new NoteName[minorDegrees_.Length];
                    scaleTriads_ = new List<Chord>();
                    break;
            }
            InitializeNotes();
            InitializeTriads();            
        }
        
        public NoteName[] ScaleNotes
        {
            get { return scaleNotes_; }
        }

        /// <summary>
        /// The first inversion returns the cached array itself, so a caller writing into it changes
        /// the triad for later calls. Second raises the root an octave; third raises the root and
        /// the middle note; the top note is kept in both cases.
        /// </summary>
        public NoteName[] GetTriadNotes(Enums.Degree degree, Enums.Inversion inversion)
        {
            NoteName[] noteSet = scaleTriads_[(int) degree].noteSet;
            if (inversion == Enums.Inversion.first)
                return noteSet;
            else
            {
                NoteName[] arpeggio = new NoteName[3];
                arpeggio[0] = noteSet[0].AddOctaves(1);
                if (inversion == Enums.Inversion.third)
                {
                    arpeggio[1] = noteSet[1].AddOctaves(1);
                }
                else
                {
                    arpeggio[1] = noteSet[1];
                }
                arpeggio[2] = noteSet[2];
                return arpeggio;
            }
        }

        private void InitializeNotes()
        {
            LinkedList<NoteName> noteSequence = (accidentalsAreFlat_ ?
                Keyboard.DefInstance.FlatKeyboard : Keyboard.DefInstance.SharpKeyboard);
            // Find matches letter, accidental and octave, so the tonic must be spelled and pitched
            // as it is on the chosen keyboard.
            LinkedListNode<NoteName> curr = noteSequence.Find(tonic_);
            if (curr == null)
                throw new ArgumentException("tonic not found");
            int index = 0;
            do
            {
                // Past the top of the list (G9) the scale goes on an octave lower, so a tonic near
                // the top still fills every entry.
                for (int step = degrees[index]; step > 0; step--)
                {
                    if (curr.Next == null)
                        for (int back = 0; back < Constants.NOTES_IN_OCTAVE; back++) curr = curr.Previous;
                    curr = curr.Next;
                }
                scaleNotes_[index] = curr.Value;
                index++;
            }
            while (index < degrees.Length);
        }

        private void InitializeTriads()
        {
            // Triad i uses scale notes i, i+2 and i+4, so triad 0 takes notes 0, 2 and 4, and
            // triad 6 takes 6, 8 and 10 from the table's second octave.
            for (int i=0; i<Constants.NOTES_IN_HEPTATONIC; i++)
            {
				var nn = new NoteName[3];
                nn[0] = scaleNotes_[i];
                nn[1] = scaleNotes_[i + 2];
                nn[2] = scaleNotes_[i + 4];
				Chord chord;
				chord.noteSet = nn;
				chord.quality = GetQuality((Enums.Degree)i);
				scaleTriads_.Add(chord);
            }
        }

        public struct Chord
        {
            public NoteName[] noteSet;
            public ChordQuality quality;
        }

        public enum ChordQuality
        {
            major, minor, diminished, augmented
        };

        /// <summary>
        /// In major, I, IV and V are major, ii, iii and vi minor, and vii diminished; in minor, i,
        /// iv and v are minor, III, VI and VII major, and ii diminished.
        /// </summary>
        private ChordQuality GetQuality(Enums.Degree degree)
        {
            if (type_ == Enums.ScaleType.major)
            {
                if (degree == Enums.Degree.tonic || degree == Enums.Degree.subdominant ||
                    degree == Enums.Degree.dominant)
                {
                    return ChordQuality.major;
                }
                else if (degree == Enums.Degree.supertonic || degree == Enums.Degree.mediant ||
                    degree == Enums.Degree.submediant)
                {
                    return ChordQuality.minor;
                }
                else
                    return ChordQuality.diminished;
            }
            else
            {
                if (degree == Enums.Degree.tonic || degree == Enums.Degree.subdominant ||
                    degree == Enums.Degree.dominant)
                {
                    return ChordQuality.minor;
                }
                else if (degree == Enums.Degree.mediant || degree == Enums.Degree.submediant ||
                    degree == Enums.Degree.subtonic)
                {
                    return ChordQuality.major;
                }
                else
                    return ChordQuality.diminished;
            }
        }
    }
}
