/*
 * Derives a key signature from an Enums.Keys value: the root note, major or minor, flats or
 * sharps, how many, and which letters carry them. Initialize parses the key's member name into a
 * root, InitializeFromRoot finds that root in the tonic tables to get the count and type, and
 * InitializeAccidentals then takes that many letters from the matching order. The steps must run
 * in that sequence, because each one reads the fields the previous one set. Only the key is
 * serialized, and deserialization reruns the same derivation.
 */
namespace TheoryLibrary
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    [Serializable()]
    internal sealed class KeySignature : ISerializable
    {
        /// <summary>
        /// The order in which sharps or flats are added to a signature; a key with n accidentals
        /// uses the first n letters.
        /// </summary>
        private static readonly char[] sharpSequence_ = { 'F', 'C', 'G', 'D', 'A', 'E', 'B' };
        private static readonly char[] flatSequence_ = { 'B', 'E', 'A', 'D', 'G', 'C', 'F' };
        /// <summary>
        /// Tonics ordered by signature size, so the index of a key's root in these tables is its
        /// number of sharps or flats.
        /// </summary>
        private static readonly NoteName[] majorsWithSharps_ = { Keyboard.C_NAT, Keyboard.G_NAT, Keyboard.D_NAT,
                                                          Keyboard.A_NAT, Keyboard.E_NAT, Keyboard.B_NAT, Keyboard.F_SHARP };
        private static readonly NoteName[] majorsWithFlats_ = { Keyboard.C_NAT, Keyboard.F_NAT, Keyboard.B_FLAT,
                                                           Keyboard.E_FLAT, Keyboard.A_FLAT, Keyboard.D_FLAT, Keyboard.G_FLAT };
        private static readonly NoteName[] minorsWithSharps_ = { Keyboard.A_NAT, Keyboard.E_NAT, Keyboard.B_NAT,
                                                          Keyboard.F_SHARP, Keyboard.C_SHARP, Keyboard.G_SHARP, Keyboard.D_SHARP };
        private static readonly NoteName[] minorsWithFlats_ = { Keyboard.A_NAT, Keyboard.D_NAT, Keyboard.G_NAT,
                                                           Keyboard.C_NAT, Keyboard.F_NAT, Keyboard.B_FLAT, Keyboard.E_FLAT };

        private Enums.Keys key_;
        private NoteName root_ = null;
        private bool isMinor_ = false;
        private Enums.Accidental accidentalType_;
        private int accidentalsCount_ = 0;
        private List<char> accidentalList_ = null;

        public KeySignature(Enums.Keys key)
        {
            key_ = key;
            Initialize();
        }

        /// <summary>
        /// Rebuilds every derived field from the stored key, so the serialized data is a single
        /// value.
        /// </summary>
        public KeySignature(SerializationInfo info, StreamingContext ctxt)
        {
            key_ = (Enums.Keys)info.GetValue("Key", typeof(Enums.Keys));
            Initialize();
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Key", key_);
        }

        public NoteName Root
        {
            get { return root_; }
        }

        public bool AccidentalsAreFlat
        {
            get { return accidentalType_ == Enums.Accidental.flat; }
        }

        public Enums.ScaleType ScaleType
        {
            get { return isMinor_ ? Enums.ScaleType.minor : Enums.ScaleType.major; }
        }

        /// <summary>
        /// Prints the accidental's enum name, e.g. "B flat Major" or "D natural Major".
        /// </summary>
        public override string ToString()
        {
            return root_.NoteChar + " " + root_.NoteAccidental.ToString() + " " +
                (isMinor_ ? "Minor" : "Major");
        }

        /// <summary>
        /// Example: "B_FLAT" gives root 'B', major, flat; "f_SHARP" gives root 'f', minor, sharp.
        /// NoteName stores the letter uppercase, so minor roots can match the table entries.
        /// </summary>
        private void Initialize()
        {
            string keyName = Enum.GetName(typeof(Enums.Keys), key_);
            char root = keyName[0];
            isMinor_ = root >= 'a';
            Enums.Accidental accidental = Enums.Accidental.natural;
            if (keyName.Contains('_'))
                accidental = (keyName.Contains("FLAT") ? Enums.Accidental.flat : Enums.Accidental.sharp);
            root_ = new NoteName(root, accidental);
            InitializeFromRoot();
            InitializeAccidentals();
        }

        private void InitializeFromRoot()
        {
            NoteName[] flatArr, sharpArr;
            if (isMinor_)
            {
                flatArr = minorsWithFlats_;
                sharpArr = minorsWithSharps_;
            }
            else
            {
                flatArr = majorsWithFlats_;
                sharpArr = majorsWithSharps_;
            }
            // Flats are searched first, so C major and A minor, at index 0 of both tables, end up
            // flat with a count of zero. A root in neither table leaves the count at 0 and the
            // type at its default, which InitializeAccidentals treats as sharps.
            bool found = false;
            for (int ix = 0; ix < flatArr.Length && !found; ix++)
            {
                if (flatArr[ix].Equals(root_))
                {
                    accidentalsCount_ = ix;
                    accidentalType_ = Enums.Accidental.flat;
                    found = true;
                }
            }
            for (int ix = 0; ix < sharpArr.Length && !found; ix++)
            {
                if (sharpArr[ix].Equals(root_))
                {
                    accidentalsCount_ = ix;
                    accidentalType_ = Enums.Accidental.sharp;
                    found = true;
                }
            }
        }

        private void InitializeFromAccidentals()
        {
            char root;
            if (isMinor_)
            {
                if (accidentalType_ == Enums.Accidental.flat)
                {
                    root = minorsWithFlats_[accidentalsCount_].NoteChar;
                }
                else
                {
                    root = minorsWithSharps_[accidentalsCount_].NoteChar;
                }
            }
            else
            {
                if (accidentalType_ == Enums.Accidental.flat)
                {
                    root = majorsWithFlats_[accidentalsCount_].NoteChar;
                }
                else
                {
                    root = majorsWithSharps_[accidentalsCount_].NoteChar;
                }
            }
            if (accidentalList_.Contains(root))
            {
                root_ = new NoteName(root, accidentalType_);
            }
            else
            {
                root_ = new NoteName(root, Enums.Accidental.natural);
            }
        }

        /// <summary>
        /// Example: D major, at index 2 of the sharp majors, gives F, C; E flat major, at index 3
        /// of the flat majors, gives B, E, A.
        /// </summary>
        private void InitializeAccidentals()
        {
            char[] sequence = (accidentalType_ == Enums.Accidental.flat ?
                flatSequence_ : sharpSequence_);
            accidentalList_ = new List<char>();
            for (int n = 0; n < accidentalsCount_; n++)
            {
                accidentalList_.Add(sequence[n]);
            }
        }
    }
}
