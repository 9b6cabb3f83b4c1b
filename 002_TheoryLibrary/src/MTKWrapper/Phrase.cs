using System;

namespace TheoryLibrary.MTKWrapper {
    /// <summary>
    /// Represents a building block for a Schenkerian phrase.
    /// </summary>
    public class Phrase
    {
        /// <summary>
        /// The default minimum duration for arpeggios, the quarter note.
        /// </summary>
        public const Enums.Duration MIN_ARPEGGIO_DURATION = Enums.Duration.quarter;

        /// <summary>
        /// The default maximum octave for arpeggios, the 8th octave.  Most
        /// MIDI output devices don't support notes above the 8th octave.
        /// </summary>
        public const int MAX_ARPEGGIO_OCTAVE = 8;

        private System.Collections.Generic.List<Note[]> notes_;
        private int transpose_;

        public Phrase(int transpose)
        {
            transpose_ = transpose;
            notes_ = new System.Collections.Generic.List<Note[]>();
        }

        /// <summary>
        /// Gets or sets a value that indicates the number of halfsteps by which the
        /// notes in this phrase should be transposed.
        /// </summary>
        public int Transpose
        {
            get { return transpose_; }
            set { transpose_ = value; }
        }

        /// <summary>
        /// Gets a list of note groups that contain the notes in this phrase.
        /// </summary>
        internal System.Collections.Generic.List<Note[]> Notes
        {
            get { return notes_; }
        }

        public void WriteNote(
            Enums.Keys key,
            Enums.Degree degree,
            int octave,
            Enums.Duration duration)
        {
            // Each call rebuilds the scale from the key's root placed at the requested octave, so
            // the octave argument fixes where the root sits and the degree's notes follow from it.
            KeySignature signature = KeySignatureManager.Instance.GetSignature(key);
            NoteName baseNote = signature.Root;
            NoteName note = new NoteName(baseNote.NoteChar,
                baseNote.NoteAccidental,
                octave);
            Scale scale = new Scale(note, signature.ScaleType,
                signature.AccidentalsAreFlat);
            // Degree is cast straight to an index into the scale, so the enum's numeric values
            // must line up with positions in ScaleNotes, with the tonic at index 0.
            NoteName noteToWrite = scale.ScaleNotes[(int)degree];        
            Note n = new Note(noteToWrite, duration);

            // A group holds the notes that sound together; each call appends one group at the end,
            // so call order is playback order.
            notes_.Add(new Note[] { n });
        }

        public void WriteThird(
            Enums.Keys key,
            Enums.Degree degree,
            int octave,
            Enums.Duration duration)
        {
            KeySignature signature = KeySignatureManager.Instance.GetSignature(key);
            NoteName baseNote = signature.Root;
            NoteName note = new NoteName(baseNote.NoteChar, baseNote.NoteAccidental, octave);
            Scale scale = new Scale(note, signature.ScaleType, signature.AccidentalsAreFlat);
            // Only the first two notes of the first-inversion triad are kept, giving the third as
            // a two-note group that sounds together.
            NoteName[] notesToWrite = scale.GetTriadNotes(degree, Enums.Inversion.first);

            Note a = new Note(notesToWrite[0], duration);
            Note b = new Note(notesToWrite[1], duration);

            notes_.Add(new Note[] { a, b });
        }

        public void WriteFifth(
            Enums.Keys key,
            Enums.Degree degree,
            int octave,
            Enums.Duration duration)
        {
            KeySignature signature = KeySignatureManager.Instance.GetSignature(key);
            NoteName baseNote = signature.Root;
            NoteName note = new NoteName(baseNote.NoteChar, baseNote.NoteAccidental, octave);
            Scale scale = new Scale(note, signature.ScaleType, signature.AccidentalsAreFlat);
            // Elements 0 and 2 of the same first-inversion triad form the fifth; element 1 is
            // dropped.
            NoteName[] notesToWrite = scale.GetTriadNotes(degree, Enums.Inversion.first);

            Note a = new Note(notesToWrite[0], duration);
            Note b = new Note(notesToWrite[2], duration);

            notes_.Add(new Note[] { a, b });
        }

        public void WriteTriad(
            Enums.Keys key,
            Enums.Degree degree,
            Enums.Inversion inversion,
            int octave,
            Enums.Duration duration)
        {
            KeySignature signature = KeySignatureManager.Instance.GetSignature(key);
            NoteName baseNote = signature.Root;
            NoteName note = new NoteName(baseNote.NoteChar, baseNote.NoteAccidental, octave);
            Scale scale = new Scale(note, signature.ScaleType, signature.AccidentalsAreFlat);
            NoteName[] notesToWrite = scale.GetTriadNotes(degree, inversion);

            Note a = new Note(notesToWrite[0], duration);
            Note b = new Note(notesToWrite[1], duration);
            Note c = new Note(notesToWrite[2], duration);

            notes_.Add(new Note[] { a, b, c });
        }

        public void WriteArpeggio(
            Enums.Keys key,
            Enums.Degree degree,
            int octave,
            Enums.Duration duration,
            bool descending)
        {
            // The check relies on the Duration enum's numeric order; any value that compares below
            // quarter is rejected.
            if (duration < MIN_ARPEGGIO_DURATION)
                throw new ArgumentOutOfRangeException(
                    "duration less than MIN_ARPEGGIO_DURATION");

            // The top note is the root raised one octave, so an octave of 8 still yields a note in
            // octave 9 for the highest voice; a root above G8 has none there and repeats itself.
            if (octave > MAX_ARPEGGIO_OCTAVE)
                throw new ArgumentOutOfRangeException(
                    "octave exceeds MAX_ARPEGGIO_OCTAVE");

            KeySignature signature = KeySignatureManager.Instance.GetSignature(key);
            NoteName baseNote = signature.Root;
            NoteName note = new NoteName(baseNote.NoteChar, baseNote.NoteAccidental, octave);
            Scale scale = new Scale(note, signature.ScaleType, signature.AccidentalsAreFlat);
            NoteName[] notesToWrite = scale.GetTriadNotes(degree, 
                Enums.Inversion.first);

            // This starting value is always overwritten by the branch below.
            Enums.Duration arpDuration = Enums.Duration.quarter;

            // Four notes are spread across the requested length: whole gives four quarters, half
            // four eighths, and quarter four sixteenths.
            if (duration == Enums.Duration.whole)
                arpDuration = Enums.Duration.quarter;
            else if (duration == Enums.Duration.half)
                arpDuration = Enums.Duration.eighth;
            else
                arpDuration = Enums.Duration.sixteenth;

            Note a = new Note(notesToWrite[0], arpDuration);
            Note b = new Note(notesToWrite[1], arpDuration);
            Note c = new Note(notesToWrite[2], arpDuration);
            // The fourth note repeats the triad root one octave higher to close the arpeggio.
            Note d = new Note(notesToWrite[0].AddOctaves(1), arpDuration);

            // Each note goes in as its own group so the arpeggio plays one note at a time;
            // descending simply reverses the order, starting from the upper root.
            if (descending)
            {
                notes_.Add(new Note[] { d });
                notes_.Add(new Note[] { c });
                notes_.Add(new Note[] { b });
                notes_.Add(new Note[] { a });
            }
            else
            {
                notes_.Add(new Note[] { a });
                notes_.Add(new Note[] { b });
                notes_.Add(new Note[] { c });
                notes_.Add(new Note[] { d });
            }
        }
    }
}
