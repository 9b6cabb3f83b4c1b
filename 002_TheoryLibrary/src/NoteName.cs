/*
 * Represents a note as a letter, an accidental and an octave, and converts it to a MIDI number and
 * a short text form. Equality compares the spelling, so C sharp and D flat in the same octave
 * differ but hash alike through their shared MIDI value. AddOctaves locates the note on the shared
 * keyboard lists with LinkedList.Find, which relies on this Equals.
 */
namespace TheoryLibrary
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [Serializable()]
    internal sealed class NoteName : IEquatable<NoteName>, ISerializable
    {
        private char noteChar_;
        private Enums.Accidental noteAccidental_ = Enums.Accidental.natural;
        /// <summary>
        /// The octave used by the two-argument constructor.
        /// </summary>
        private int octave_ = 3;
        
        public NoteName(char noteChar, Enums.Accidental noteAccidental)
        {
            // Accepts A-G in either case; the second test rejects the characters between 'G' and
            // 'a', such as 'H' and '['.
            if ((noteChar < 'A' || noteChar > 'g') || (noteChar > 'G' && noteChar < 'a'))
                throw new ArgumentOutOfRangeException("noteName range is A-G");
            // Stored uppercase, so 'e' and 'E' build equal notes.
            noteChar_ = noteChar.ToString().ToUpper()[0];
            noteAccidental_ = noteAccidental;
        }

        public NoteName(char noteChar, Enums.Accidental noteAccidental, int octave)
        {
            if ((noteChar < 'A' || noteChar > 'g') || (noteChar > 'G' && noteChar < 'a'))
                throw new ArgumentOutOfRangeException("noteName out of range");
            if (octave < Constants.OCTAVE_MIN || octave > Constants.OCTAVE_MAX)
                throw new ArgumentOutOfRangeException("octave out of range");
            noteChar_ = noteChar.ToString().ToUpper()[0];
            noteAccidental_ = noteAccidental;
            octave_ = octave;
        }

        /// <summary>
        /// Restores the fields as GetObjectData wrote them, without the range checks.
        /// </summary>
        public NoteName(SerializationInfo info, StreamingContext ctxt)
        {
            noteChar_ = (char)info.GetValue("NoteChar", typeof(char));
            noteAccidental_ = (Enums.Accidental)info.GetValue("NoteAccidental", typeof(Enums.Accidental));
            octave_ = (int)info.GetValue("Octave", typeof(int));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("NoteChar", noteChar_);
            info.AddValue("NoteAccidental", noteAccidental_);
            info.AddValue("Octave", octave_);
        }

        public char NoteChar
        {
            get { return noteChar_; }
        }

        public Enums.Accidental NoteAccidental
        {
            get { return noteAccidental_; }
            set { noteAccidental_ = value; }
        }

        public int Octave
        {
            get { return octave_; }
            set { octave_ = value; }
        }

        public NoteName AddOctaves(int octaves)
        {
            // Naturals use the sharp keyboard. With octaves at 0 or less, the result is the
            // keyboard's own instance equal to this note, not this object.
            LinkedList<NoteName> keyboard = (noteAccidental_ == Enums.Accidental.flat ?
                Keyboard.DefInstance.FlatKeyboard : Keyboard.DefInstance.SharpKeyboard);
            LinkedListNode<NoteName> found = keyboard.Find(this);
            // Walks forward to the next note with the same letter and accidental, which is the
            // same pitch one octave up, once for each octave. Past the top of the keyboard (G9)
            // there is none, and the note stays in the octave it has reached.
            for (int octave = 0; octave < octaves; octave++)
            {
                LinkedListNode<NoteName> next = found;
                do
                {
                    next = next.Next;
                } while (next != null && (next.Value.NoteChar != this.NoteChar ||
                    next.Value.NoteAccidental != this.noteAccidental_));
                if (next == null) break;
                found = next;
            }
            return found.Value;
        }

        /// <summary>
        /// The letter gives the pitch class, an accidental shifts it by one, and the octave adds a
        /// block of NOTES_IN_OCTAVE, so octave -1 starts at 0. C flat gives one below its own
        /// octave's C, and B sharp one above its B.
        /// </summary>
        public int GetMIDIValue()
        {
            int octaveOffset = (octave_ + 1) * Constants.NOTES_IN_OCTAVE;
            int noteValue = 0;
            switch (noteChar_)
            {
                case 'B':
                    noteValue = 11;
                    break;
                case 'A':
                    noteValue = 9;
                    break;
                case 'G':
                    noteValue = 7;
                    break;
                case 'F':
                    noteValue = 5;
                    break;
                case 'E':
                    noteValue = 4;
                    break;
                case 'D':
                    noteValue = 2;
                    break;
                default:
                    noteValue = 0;
                    break;
            }
            if (noteAccidental_ != Enums.Accidental.natural)
            {
                noteValue += (noteAccidental_ == Enums.Accidental.flat ? -1 : 1);
            }
            return octaveOffset + noteValue;
        }

        public bool Equals(NoteName other)
        {
            // Throws on a null argument. GetHashCode uses the MIDI value, which equal notes share.
            return other.noteAccidental_ == this.noteAccidental_ && other.noteChar_ == this.noteChar_ && other.octave_ == this.octave_;
        }

        public override int GetHashCode()
        {
            return GetMIDIValue();
        }

        /// <summary>
        /// Examples: "Bb3", "F#4", "C3".
        /// </summary>
        public override string ToString()
        {
            return noteChar_.ToString() + (noteAccidental_ == Enums.Accidental.flat ? "b" : (noteAccidental_ == Enums.Accidental.sharp ? "#" : string.Empty) ) + octave_.ToString();
        }
    }
}
