/*
 * Names a triad by its key and scale degree. Those two values also identify it for Equals and
 * GetHashCode. The name joins the key's Description text with a numeral from the major or minor
 * triad enum, chosen by the key signature's scale type.
 */
namespace TheoryLibrary
{
    using System;
    using System.Collections.Generic;

    public class Triad
    {
        private Enums.Keys key_;
        private Enums.Degree degree_;
        private List<Triad> equivalents_;
        private string name_ = string.Empty;

        internal Triad(Enums.Keys key, Enums.Degree degree)
        {
            key_ = key;
            degree_ = degree;
            equivalents_ = new List<Triad>();
            // Runs in the constructor, so name_ is set before TriadName can be read.
            GetTriadName();
        }

        public string TriadName
        {
            get { return name_; }
        }

        public Enums.Keys Key
        {
            get { return key_; }
        }

        public Enums.Degree Degree
        {
            get { return degree_; }
        }

        internal List<Triad> Equivalents
        {
            get { return equivalents_; }
            set { equivalents_ = value; }
        }

        public bool ContainsEquivalent(Triad triad)
        {
            return equivalents_.Contains(triad);
        }

        public void GetTriadName()
        {
            string keyAsString = Enums.GetEnumDescription(key_);
            KeySignature sig = KeySignatureManager.Instance.GetSignature(key_);
            Type enumDegreeType = ( (sig.ScaleType == Enums.ScaleType.major) ?
                typeof(Enums.MajorScaleTriad) : typeof(Enums.MinorScaleTriad) );

            // Example: for Keys.a, which KeySignature treats as minor, Degree.subdominant (ordinal
            // 3) gives "iv", which is appended after the key's description.
            string degreeAsString = Enum.GetName(enumDegreeType, degree_);
            name_ = keyAsString + " " + degreeAsString;
        }

        public override string ToString()
        {
            return name_;
        }

        /// <summary>
        /// Equivalents take no part, so ContainsEquivalent matches any triad with the same key and
        /// degree.
        /// </summary>
        public override bool Equals(object obj)
        {
            Triad triad = obj as Triad;
            return (triad != null && triad.key_ == this.key_ && triad.degree_ == this.degree_);
        }

        public override int GetHashCode()
        {
            return key_.GetHashCode() ^ degree_.GetHashCode();
        }
    }
}
