/*
 * Builds one fixed table of triads and looks them up by key and degree or by string form. The
 * table has all seven degrees in each of 26 keys, 182 Triad objects in all. The first read of
 * Instance runs the private constructor, which fills the list and then groups triads by wiring
 * their Equivalents from hand-written lists. After that wiring, each tonic triad and every triad
 * named in its list point at one shared collection, so GetEquivalents on any member of a group
 * returns the same members. Lookups are linear scans ending in First, so a key, degree or name
 * that matches nothing throws instead of returning null.
 */
using System.Collections.Generic;
using System.Linq;

namespace TheoryLibrary
{
    /// <summary>
    /// This class will keep track of all the possible triads that can be formed
    /// </summary>
    public class TriadManager
    {
        /// <summary>
        /// Holds the 182 triads in the order InitializeTriads adds them: key by key in the region
        /// order below, and within each key from tonic to subtonic. Both GetTriad overloads and the
        /// final tonic pass scan it in this order, so when two entries match, the earlier one wins.
        /// </summary>
        private List<Triad> triads_;
        /// <summary>
        /// Returns the internal list itself, not a copy, so any Add, Remove or reordering a caller
        /// makes changes what both GetTriad overloads can find.
        /// </summary>
        public List<Triad> Triads
        {
            get { return triads_; }
        }

        #region Singleton
        /// <summary>
        /// Null until the first read of Instance. After that it holds the only TriadManager this
        /// class creates, since the constructor is private.
        /// </summary>
        private static TriadManager instance_;
        public static TriadManager Instance
        {
            get
            {
                // Creates the instance lazily: building the 182 triads and their groups happens on
                // the first read, and every later read returns the same object.
                if (instance_ == null)
                    instance_ = new TriadManager();
                return instance_;
            }
        }
        #endregion Singleton

        /// <summary>
        /// Get the triad given a particular key and degree
        /// </summary>
        /// <param name="key"></param>
        /// <param name="degree"></param>
        /// <returns></returns>
        public Triad GetTriad(Enums.Keys key, Enums.Degree degree)
        {
            // Scans the whole list. Each of the 26 keys appears with each of the seven degrees
            // exactly once, so a pair built below yields exactly one match. For example, key F
            // with degree dominant matches only FV, the 19th entry: F's region comes third after C
            // and a, and dominant is fifth within it.
            var tl = triads_.Where(t => t.Key == key && t.Degree == degree);
            // First throws InvalidOperationException when no triad matches, which is what a key or
            // degree value not built in InitializeTriads produces; nothing here returns null.
            return tl.First();
        }
        /// <summary>
        /// Get the triad given its string representation
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Triad GetTriad(string name)
        {
            // Compares each triad's ToString() result with name using ordinary string equality,
            // which is exact and case-sensitive, so extra spaces or another spelling give no
            // match. ToString() runs on each triad in turn on every call until a match is found,
            // because no index by name is kept.
            var tl = triads_.Where(t => t.ToString() == name);
            // If several triads produce the same string, the one earliest in the list is returned;
            // if none does, First throws InvalidOperationException.
            return tl.First();
        }
        /// <summary>
        /// Gets the equivalents for the given triad
        /// </summary>
        /// <param name="triad"></param>
        /// <returns></returns>
        public Triad[] GetEquivalents(Triad triad)
        {
            // ToArray copies the members into a new array, so the caller can change the array
            // without touching the shared group. After initialization a grouped triad's array
            // includes the triad itself; GetEquivalents(FV), for example, gives aIII, FV, dVII,
            // GIV, eVI and CI, because FV shares CI's collection. A triad named in no list, such
            // as CVII, keeps the collection it was constructed with, which this class never adds
            // to. A null triad throws NullReferenceException.
            return triad.Equivalents.ToArray();
        }
        /// <summary>
        /// Private, so Instance is the only way to obtain a TriadManager and the table is built
        /// once.
        /// </summary>
        private TriadManager()
        {
            // The whole build runs inside the constructor, so Instance returns only after every
            // triad and every group exists.
            InitializeTriads();
        }

        #region Init Functions
        /// <summary>
        /// Creates every triad first and fills Equivalents only afterwards, because the
        /// hand-written lists name triads of other keys, including keys whose regions come later;
        /// CI's list, for example, names GIV and eVI, which are built near the end. The local
        /// variables exist so that those lists can refer to the objects directly.
        /// </summary>
        private void InitializeTriads()
        {
            // Starts from an empty list. The constructor is this method's only caller, so the
            // table is built once for the single instance.
            triads_ = new List<Triad>();
            #region C

            // Each key gets one region of seven triads in the same degree order, tonic first. A
            // variable name is the key's enum name followed by a Roman numeral for the degree's
            // position (CI is C tonic, CVII is C subtonic), and the lists further down refer to
            // triads only through these names.
            Triad CI = new Triad(Enums.Keys.C, Enums.Degree.tonic);
            triads_.Add(CI);
            Triad CII = new Triad(Enums.Keys.C, Enums.Degree.supertonic);
            triads_.Add(CII);
            Triad CIII = new Triad(Enums.Keys.C, Enums.Degree.mediant);
            triads_.Add(CIII);
            Triad CIV = new Triad(Enums.Keys.C, Enums.Degree.subdominant);
            triads_.Add(CIV);
            Triad CV = new Triad(Enums.Keys.C, Enums.Degree.dominant);
            triads_.Add(CV);
            Triad CVI = new Triad(Enums.Keys.C, Enums.Degree.submediant);
            triads_.Add(CVI);
            Triad CVII = new Triad(Enums.Keys.C, Enums.Degree.subtonic);
            triads_.Add(CVII);
            #endregion C
            #region a

            // Lower-case and upper-case enum members are distinct keys (a and A, c and C, f and F,
            // and so on), and each gets its own seven Triad objects.
            Triad aI = new Triad(Enums.Keys.a, Enums.Degree.tonic);
            triads_.Add(aI);
            Triad aII = new Triad(Enums.Keys.a, Enums.Degree.supertonic);
            triads_.Add(aII);
            Triad aIII = new Triad(Enums.Keys.a, Enums.Degree.mediant);
            triads_.Add(aIII);
            Triad aIV = new Triad(Enums.Keys.a, Enums.Degree.subdominant);
            triads_.Add(aIV);
            Triad aV = new Triad(Enums.Keys.a, Enums.Degree.dominant);
            triads_.Add(aV);
            Triad aVI = new Triad(Enums.Keys.a, Enums.Degree.submediant);
            triads_.Add(aVI);
            Triad aVII = new Triad(Enums.Keys.a, Enums.Degree.subtonic);
            triads_.Add(aVII);
            #endregion a

            #region F

            Triad FI = new Triad(Enums.Keys.F, Enums.Degree.tonic);
            triads_.Add(FI);
            Triad FII = new Triad(Enums.Keys.F, Enums.Degree.supertonic);
            triads_.Add(FII);
            Triad FIII = new Triad(Enums.Keys.F, Enums.Degree.mediant);
            triads_.Add(FIII);
            Triad FIV = new Triad(Enums.Keys.F, Enums.Degree.subdominant);
            triads_.Add(FIV);
            Triad FV = new Triad(Enums.Keys.F, Enums.Degree.dominant);
            triads_.Add(FV);
            Triad FVI = new Triad(Enums.Keys.F, Enums.Degree.submediant);
            triads_.Add(FVI);
            Triad FVII = new Triad(Enums.Keys.F, Enums.Degree.subtonic);
            triads_.Add(FVII);
            #endregion F
            #region d

            Triad dI = new Triad(Enums.Keys.d, Enums.Degree.tonic);
            triads_.Add(dI);
            Triad dII = new Triad(Enums.Keys.d, Enums.Degree.supertonic);
            triads_.Add(dII);
            Triad dIII = new Triad(Enums.Keys.d, Enums.Degree.mediant);
            triads_.Add(dIII);
            Triad dIV = new Triad(Enums.Keys.d, Enums.Degree.subdominant);
            triads_.Add(dIV);
            Triad dV = new Triad(Enums.Keys.d, Enums.Degree.dominant);
            triads_.Add(dV);
            Triad dVI = new Triad(Enums.Keys.d, Enums.Degree.submediant);
            triads_.Add(dVI);
            Triad dVII = new Triad(Enums.Keys.d, Enums.Degree.subtonic);
            triads_.Add(dVII);
            #endregion d
            #region B_FLAT

            // Where the key name ends in a letter-case suffix such as B_FLAT, an underscore
            // separates it from the numeral, as in B_FLAT_V. The key b_FLAT further down is a
            // separate key from B_FLAT, with separate objects.
            Triad B_FLAT_I = new Triad(Enums.Keys.B_FLAT, Enums.Degree.tonic);
            triads_.Add(B_FLAT_I);
            Triad B_FLAT_II = new Triad(Enums.Keys.B_FLAT, Enums.Degree.supertonic);
            triads_.Add(B_FLAT_II);
            Triad B_FLAT_III = new Triad(Enums.Keys.B_FLAT, Enums.Degree.mediant);
            triads_.Add(B_FLAT_III);
            Triad B_FLAT_IV = new Triad(Enums.Keys.B_FLAT, Enums.Degree.subdominant);
            triads_.Add(B_FLAT_IV);
            Triad B_FLAT_V = new Triad(Enums.Keys.B_FLAT, Enums.Degree.dominant);
            triads_.Add(B_FLAT_V);
            Triad B_FLAT_VI = new Triad(Enums.Keys.B_FLAT, Enums.Degree.submediant);
            triads_.Add(B_FLAT_VI);
            Triad B_FLAT_VII = new Triad(Enums.Keys.B_FLAT, Enums.Degree.subtonic);
            triads_.Add(B_FLAT_VII);
            #endregion B_FLAT
            #region g

            Triad gI = new Triad(Enums.Keys.g, Enums.Degree.tonic);
            triads_.Add(gI);
            Triad gII = new Triad(Enums.Keys.g, Enums.Degree.supertonic);
            triads_.Add(gII);
            Triad gIII = new Triad(Enums.Keys.g, Enums.Degree.mediant);
            triads_.Add(gIII);
            Triad gIV = new Triad(Enums.Keys.g, Enums.Degree.subdominant);
            triads_.Add(gIV);
            Triad gV = new Triad(Enums.Keys.g, Enums.Degree.dominant);
            triads_.Add(gV);
            Triad gVI = new Triad(Enums.Keys.g, Enums.Degree.submediant);
            triads_.Add(gVI);
            Triad gVII = new Triad(Enums.Keys.g, Enums.Degree.subtonic);
            triads_.Add(gVII);
            #endregion g
            #region E_FLAT

            Triad E_FLAT_I = new Triad(Enums.Keys.E_FLAT, Enums.Degree.tonic);
            triads_.Add(E_FLAT_I);
            Triad E_FLAT_II = new Triad(Enums.Keys.E_FLAT, Enums.Degree.supertonic);
            triads_.Add(E_FLAT_II);
            Triad E_FLAT_III = new Triad(Enums.Keys.E_FLAT, Enums.Degree.mediant);
            triads_.Add(E_FLAT_III);
            Triad E_FLAT_IV = new Triad(Enums.Keys.E_FLAT, Enums.Degree.subdominant);
            triads_.Add(E_FLAT_IV);
            Triad E_FLAT_V = new Triad(Enums.Keys.E_FLAT, Enums.Degree.dominant);
            triads_.Add(E_FLAT_V);
            Triad E_FLAT_VI = new Triad(Enums.Keys.E_FLAT, Enums.Degree.submediant);
            triads_.Add(E_FLAT_VI);
            Triad E_FLAT_VII = new Triad(Enums.Keys.E_FLAT, Enums.Degree.subtonic);
            triads_.Add(E_FLAT_VII);
            #endregion E_FLAT
            #region f

            Triad fI = new Triad(Enums.Keys.f, Enums.Degree.tonic);
            triads_.Add(fI);
            Triad fII = new Triad(Enums.Keys.f, Enums.Degree.supertonic);
            triads_.Add(fII);
            Triad fIII = new Triad(Enums.Keys.f, Enums.Degree.mediant);
            triads_.Add(fIII);
            Triad fIV = new Triad(Enums.Keys.f, Enums.Degree.subdominant);
            triads_.Add(fIV);
            Triad fV = new Triad(Enums.Keys.f, Enums.Degree.dominant);
            triads_.Add(fV);
            Triad fVI = new Triad(Enums.Keys.f, Enums.Degree.submediant);
            triads_.Add(fVI);
            Triad fVII = new Triad(Enums.Keys.f, Enums.Degree.subtonic);
            triads_.Add(fVII);
            #endregion f
            #region A_FLAT

            Triad A_FLAT_I = new Triad(Enums.Keys.A_FLAT, Enums.Degree.tonic);
            triads_.Add(A_FLAT_I);
            Triad A_FLAT_II = new Triad(Enums.Keys.A_FLAT, Enums.Degree.supertonic);
            triads_.Add(A_FLAT_II);
            Triad A_FLAT_III = new Triad(Enums.Keys.A_FLAT, Enums.Degree.mediant);
            triads_.Add(A_FLAT_III);
            Triad A_FLAT_IV = new Triad(Enums.Keys.A_FLAT, Enums.Degree.subdominant);
            triads_.Add(A_FLAT_IV);
            Triad A_FLAT_V = new Triad(Enums.Keys.A_FLAT, Enums.Degree.dominant);
            triads_.Add(A_FLAT_V);
            Triad A_FLAT_VI = new Triad(Enums.Keys.A_FLAT, Enums.Degree.submediant);
            triads_.Add(A_FLAT_VI);
            Triad A_FLAT_VII = new Triad(Enums.Keys.A_FLAT, Enums.Degree.subtonic);
            triads_.Add(A_FLAT_VII);
            #endregion A_FLAT
            #region c

            Triad cI = new Triad(Enums.Keys.c, Enums.Degree.tonic);
            triads_.Add(cI);
            Triad cII = new Triad(Enums.Keys.c, Enums.Degree.supertonic);
            triads_.Add(cII);
            Triad cIII = new Triad(Enums.Keys.c, Enums.Degree.mediant);
            triads_.Add(cIII);
            Triad cIV = new Triad(Enums.Keys.c, Enums.Degree.subdominant);
            triads_.Add(cIV);
            Triad cV = new Triad(Enums.Keys.c, Enums.Degree.dominant);
            triads_.Add(cV);
            Triad cVI = new Triad(Enums.Keys.c, Enums.Degree.submediant);
            triads_.Add(cVI);
            Triad cVII = new Triad(Enums.Keys.c, Enums.Degree.subtonic);
            triads_.Add(cVII);
            #endregion c
            #region D_FLAT

            // The regions from here to d_SHARP include both G_FLAT and F_SHARP, and both e_FLAT
            // and d_SHARP, as separate keys with separate objects. Only the tonic lists below tie
            // them together.
            Triad D_FLAT_I = new Triad(Enums.Keys.D_FLAT, Enums.Degree.tonic);
            triads_.Add(D_FLAT_I);
            Triad D_FLAT_II = new Triad(Enums.Keys.D_FLAT, Enums.Degree.supertonic);
            triads_.Add(D_FLAT_II);
            Triad D_FLAT_III = new Triad(Enums.Keys.D_FLAT, Enums.Degree.mediant);
            triads_.Add(D_FLAT_III);
            Triad D_FLAT_IV = new Triad(Enums.Keys.D_FLAT, Enums.Degree.subdominant);
            triads_.Add(D_FLAT_IV);
            Triad D_FLAT_V = new Triad(Enums.Keys.D_FLAT, Enums.Degree.dominant);
            triads_.Add(D_FLAT_V);
            Triad D_FLAT_VI = new Triad(Enums.Keys.D_FLAT, Enums.Degree.submediant);
            triads_.Add(D_FLAT_VI);
            Triad D_FLAT_VII = new Triad(Enums.Keys.D_FLAT, Enums.Degree.subtonic);
            triads_.Add(D_FLAT_VII);
            #endregion D_FLAT
            #region b_FLAT

            Triad b_FLAT_I = new Triad(Enums.Keys.b_FLAT, Enums.Degree.tonic);
            triads_.Add(b_FLAT_I);
            Triad b_FLAT_II = new Triad(Enums.Keys.b_FLAT, Enums.Degree.supertonic);
            triads_.Add(b_FLAT_II);
            Triad b_FLAT_III = new Triad(Enums.Keys.b_FLAT, Enums.Degree.mediant);
            triads_.Add(b_FLAT_III);
            Triad b_FLAT_IV = new Triad(Enums.Keys.b_FLAT, Enums.Degree.subdominant);
            triads_.Add(b_FLAT_IV);
            Triad b_FLAT_V = new Triad(Enums.Keys.b_FLAT, Enums.Degree.dominant);
            triads_.Add(b_FLAT_V);
            Triad b_FLAT_VI = new Triad(Enums.Keys.b_FLAT, Enums.Degree.submediant);
            triads_.Add(b_FLAT_VI);
            Triad b_FLAT_VII = new Triad(Enums.Keys.b_FLAT, Enums.Degree.subtonic);
            triads_.Add(b_FLAT_VII);
            #endregion b_FLAT
            #region G_FLAT

            Triad G_FLAT_I = new Triad(Enums.Keys.G_FLAT, Enums.Degree.tonic);
            triads_.Add(G_FLAT_I);
            Triad G_FLAT_II = new Triad(Enums.Keys.G_FLAT, Enums.Degree.supertonic);
            triads_.Add(G_FLAT_II);
            Triad G_FLAT_III = new Triad(Enums.Keys.G_FLAT, Enums.Degree.mediant);
            triads_.Add(G_FLAT_III);
            Triad G_FLAT_IV = new Triad(Enums.Keys.G_FLAT, Enums.Degree.subdominant);
            triads_.Add(G_FLAT_IV);
            Triad G_FLAT_V = new Triad(Enums.Keys.G_FLAT, Enums.Degree.dominant);
            triads_.Add(G_FLAT_V);
            Triad G_FLAT_VI = new Triad(Enums.Keys.G_FLAT, Enums.Degree.submediant);
            triads_.Add(G_FLAT_VI);
            Triad G_FLAT_VII = new Triad(Enums.Keys.G_FLAT, Enums.Degree.subtonic);
            triads_.Add(G_FLAT_VII);
            #endregion G_FLAT
            #region e_FLAT

            Triad e_FLAT_I = new Triad(Enums.Keys.e_FLAT, Enums.Degree.tonic);
            triads_.Add(e_FLAT_I);
            Triad e_FLAT_II = new Triad(Enums.Keys.e_FLAT, Enums.Degree.supertonic);
            triads_.Add(e_FLAT_II);
            Triad e_FLAT_III = new Triad(Enums.Keys.e_FLAT, Enums.Degree.mediant);
            triads_.Add(e_FLAT_III);
            Triad e_FLAT_IV = new Triad(Enums.Keys.e_FLAT, Enums.Degree.subdominant);
            triads_.Add(e_FLAT_IV);
            Triad e_FLAT_V = new Triad(Enums.Keys.e_FLAT, Enums.Degree.dominant);
            triads_.Add(e_FLAT_V);
            Triad e_FLAT_VI = new Triad(Enums.Keys.e_FLAT, Enums.Degree.submediant);
            triads_.Add(e_FLAT_VI);
            Triad e_FLAT_VII = new Triad(Enums.Keys.e_FLAT, Enums.Degree.subtonic);
            triads_.Add(e_FLAT_VII);
            #endregion e_FLAT
            #region F_SHARP

            Triad F_SHARP_I = new Triad(Enums.Keys.F_SHARP, Enums.Degree.tonic);
            triads_.Add(F_SHARP_I);
            Triad F_SHARP_II = new Triad(Enums.Keys.F_SHARP, Enums.Degree.supertonic);
            triads_.Add(F_SHARP_II);
            Triad F_SHARP_III = new Triad(Enums.Keys.F_SHARP, Enums.Degree.mediant);
            triads_.Add(F_SHARP_III);
            Triad F_SHARP_IV = new Triad(Enums.Keys.F_SHARP, Enums.Degree.subdominant);
            triads_.Add(F_SHARP_IV);
            Triad F_SHARP_V = new Triad(Enums.Keys.F_SHARP, Enums.Degree.dominant);
            triads_.Add(F_SHARP_V);
            Triad F_SHARP_VI = new Triad(Enums.Keys.F_SHARP, Enums.Degree.submediant);
            triads_.Add(F_SHARP_VI);
            Triad F_SHARP_VII = new Triad(Enums.Keys.F_SHARP, Enums.Degree.subtonic);
            triads_.Add(F_SHARP_VII);
            #endregion F_SHARP
            #region d_SHARP

            Triad d_SHARP_I = new Triad(Enums.Keys.d_SHARP, Enums.Degree.tonic);
            triads_.Add(d_SHARP_I);
            Triad d_SHARP_II = new Triad(Enums.Keys.d_SHARP, Enums.Degree.supertonic);
            triads_.Add(d_SHARP_II);
            Triad d_SHARP_III = new Triad(Enums.Keys.d_SHARP, Enums.Degree.mediant);
            triads_.Add(d_SHARP_III);
            Triad d_SHARP_IV = new Triad(Enums.Keys.d_SHARP, Enums.Degree.subdominant);
            triads_.Add(d_SHARP_IV);
            Triad d_SHARP_V = new Triad(Enums.Keys.d_SHARP, Enums.Degree.dominant);
            triads_.Add(d_SHARP_V);
            Triad d_SHARP_VI = new Triad(Enums.Keys.d_SHARP, Enums.Degree.submediant);
            triads_.Add(d_SHARP_VI);
            Triad d_SHARP_VII = new Triad(Enums.Keys.d_SHARP, Enums.Degree.subtonic);
            triads_.Add(d_SHARP_VII);
            #endregion d_SHARP
            #region B

            Triad BI = new Triad(Enums.Keys.B, Enums.Degree.tonic);
            triads_.Add(BI);
            Triad BII = new Triad(Enums.Keys.B, Enums.Degree.supertonic);
            triads_.Add(BII);
            Triad BIII = new Triad(Enums.Keys.B, Enums.Degree.mediant);
            triads_.Add(BIII);
            Triad BIV = new Triad(Enums.Keys.B, Enums.Degree.subdominant);
            triads_.Add(BIV);
            Triad BV = new Triad(Enums.Keys.B, Enums.Degree.dominant);
            triads_.Add(BV);
            Triad BVI = new Triad(Enums.Keys.B, Enums.Degree.submediant);
            triads_.Add(BVI);
            Triad BVII = new Triad(Enums.Keys.B, Enums.Degree.subtonic);
            triads_.Add(BVII);
            #endregion B
            #region g_SHARP

            Triad g_SHARP_I = new Triad(Enums.Keys.g_SHARP, Enums.Degree.tonic);
            triads_.Add(g_SHARP_I);
            Triad g_SHARP_II = new Triad(Enums.Keys.g_SHARP, Enums.Degree.supertonic);
            triads_.Add(g_SHARP_II);
            Triad g_SHARP_III = new Triad(Enums.Keys.g_SHARP, Enums.Degree.mediant);
            triads_.Add(g_SHARP_III);
            Triad g_SHARP_IV = new Triad(Enums.Keys.g_SHARP, Enums.Degree.subdominant);
            triads_.Add(g_SHARP_IV);
            Triad g_SHARP_V = new Triad(Enums.Keys.g_SHARP, Enums.Degree.dominant);
            triads_.Add(g_SHARP_V);
            Triad g_SHARP_VI = new Triad(Enums.Keys.g_SHARP, Enums.Degree.submediant);
            triads_.Add(g_SHARP_VI);
            Triad g_SHARP_VII = new Triad(Enums.Keys.g_SHARP, Enums.Degree.subtonic);
            triads_.Add(g_SHARP_VII);
            #endregion g_SHARP
            #region E

            Triad EI = new Triad(Enums.Keys.E, Enums.Degree.tonic);
            triads_.Add(EI);
            Triad EII = new Triad(Enums.Keys.E, Enums.Degree.supertonic);
            triads_.Add(EII);
            Triad EIII = new Triad(Enums.Keys.E, Enums.Degree.mediant);
            triads_.Add(EIII);
            Triad EIV = new Triad(Enums.Keys.E, Enums.Degree.subdominant);
            triads_.Add(EIV);
            Triad EV = new Triad(Enums.Keys.E, Enums.Degree.dominant);
            triads_.Add(EV);
            Triad EVI = new Triad(Enums.Keys.E, Enums.Degree.submediant);
            triads_.Add(EVI);
            Triad EVII = new Triad(Enums.Keys.E, Enums.Degree.subtonic);
            triads_.Add(EVII);
            #endregion E
            #region c_SHARP

            Triad c_SHARP_I = new Triad(Enums.Keys.c_SHARP, Enums.Degree.tonic);
            triads_.Add(c_SHARP_I);
            Triad c_SHARP_II = new Triad(Enums.Keys.c_SHARP, Enums.Degree.supertonic);
            triads_.Add(c_SHARP_II);
            Triad c_SHARP_III = new Triad(Enums.Keys.c_SHARP, Enums.Degree.mediant);
            triads_.Add(c_SHARP_III);
            Triad c_SHARP_IV = new Triad(Enums.Keys.c_SHARP, Enums.Degree.subdominant);
            triads_.Add(c_SHARP_IV);
            Triad c_SHARP_V = new Triad(Enums.Keys.c_SHARP, Enums.Degree.dominant);
            triads_.Add(c_SHARP_V);
            Triad c_SHARP_VI = new Triad(Enums.Keys.c_SHARP, Enums.Degree.submediant);
            triads_.Add(c_SHARP_VI);
            Triad c_SHARP_VII = new Triad(Enums.Keys.c_SHARP, Enums.Degree.subtonic);
            triads_.Add(c_SHARP_VII);
            #endregion c_SHARP
            #region A

            Triad AI = new Triad(Enums.Keys.A, Enums.Degree.tonic);
            triads_.Add(AI);
            Triad AII = new Triad(Enums.Keys.A, Enums.Degree.supertonic);
            triads_.Add(AII);
            Triad AIII = new Triad(Enums.Keys.A, Enums.Degree.mediant);
            triads_.Add(AIII);
            Triad AIV = new Triad(Enums.Keys.A, Enums.Degree.subdominant);
            triads_.Add(AIV);
            Triad AV = new Triad(Enums.Keys.A, Enums.Degree.dominant);
            triads_.Add(AV);
            Triad AVI = new Triad(Enums.Keys.A, Enums.Degree.submediant);
            triads_.Add(AVI);
            Triad AVII = new Triad(Enums.Keys.A, Enums.Degree.subtonic);
            triads_.Add(AVII);
            #endregion A
            #region f_SHARP

            Triad f_SHARP_I = new Triad(Enums.Keys.f_SHARP, Enums.Degree.tonic);
            triads_.Add(f_SHARP_I);
            Triad f_SHARP_II = new Triad(Enums.Keys.f_SHARP, Enums.Degree.supertonic);
            triads_.Add(f_SHARP_II);
            Triad f_SHARP_III = new Triad(Enums.Keys.f_SHARP, Enums.Degree.mediant);
            triads_.Add(f_SHARP_III);
            Triad f_SHARP_IV = new Triad(Enums.Keys.f_SHARP, Enums.Degree.subdominant);
            triads_.Add(f_SHARP_IV);
            Triad f_SHARP_V = new Triad(Enums.Keys.f_SHARP, Enums.Degree.dominant);
            triads_.Add(f_SHARP_V);
            Triad f_SHARP_VI = new Triad(Enums.Keys.f_SHARP, Enums.Degree.submediant);
            triads_.Add(f_SHARP_VI);
            Triad f_SHARP_VII = new Triad(Enums.Keys.f_SHARP, Enums.Degree.subtonic);
            triads_.Add(f_SHARP_VII);
            #endregion f_SHARP
            #region D

            Triad DI = new Triad(Enums.Keys.D, Enums.Degree.tonic);
            triads_.Add(DI);
            Triad DII = new Triad(Enums.Keys.D, Enums.Degree.supertonic);
            triads_.Add(DII);
            Triad DIII = new Triad(Enums.Keys.D, Enums.Degree.mediant);
            triads_.Add(DIII);
            Triad DIV = new Triad(Enums.Keys.D, Enums.Degree.subdominant);
            triads_.Add(DIV);
            Triad DV = new Triad(Enums.Keys.D, Enums.Degree.dominant);
            triads_.Add(DV);
            Triad DVI = new Triad(Enums.Keys.D, Enums.Degree.submediant);
            triads_.Add(DVI);
            Triad DVII = new Triad(Enums.Keys.D, Enums.Degree.subtonic);
            triads_.Add(DVII);
            #endregion D
            #region b

            Triad bI = new Triad(Enums.Keys.b, Enums.Degree.tonic);
            triads_.Add(bI);
            Triad bII = new Triad(Enums.Keys.b, Enums.Degree.supertonic);
            triads_.Add(bII);
            Triad bIII = new Triad(Enums.Keys.b, Enums.Degree.mediant);
            triads_.Add(bIII);
            Triad bIV = new Triad(Enums.Keys.b, Enums.Degree.subdominant);
            triads_.Add(bIV);
            Triad bV = new Triad(Enums.Keys.b, Enums.Degree.dominant);
            triads_.Add(bV);
            Triad bVI = new Triad(Enums.Keys.b, Enums.Degree.submediant);
            triads_.Add(bVI);
            Triad bVII = new Triad(Enums.Keys.b, Enums.Degree.subtonic);
            triads_.Add(bVII);
            #endregion b
            #region G

            Triad GI = new Triad(Enums.Keys.G, Enums.Degree.tonic);
            triads_.Add(GI);
            Triad GII = new Triad(Enums.Keys.G, Enums.Degree.supertonic);
            triads_.Add(GII);
            Triad GIII = new Triad(Enums.Keys.G, Enums.Degree.mediant);
            triads_.Add(GIII);
            Triad GIV = new Triad(Enums.Keys.G, Enums.Degree.subdominant);
            triads_.Add(GIV);
            Triad GV = new Triad(Enums.Keys.G, Enums.Degree.dominant);
            triads_.Add(GV);
            Triad GVI = new Triad(Enums.Keys.G, Enums.Degree.submediant);
            triads_.Add(GVI);
            Triad GVII = new Triad(Enums.Keys.G, Enums.Degree.subtonic);
            triads_.Add(GVII);
            #endregion G
            #region e

            // e is the last region, so the list ends with eVII at index 181 and holds 182 triads
            // in total.
            Triad eI = new Triad(Enums.Keys.e, Enums.Degree.tonic);
            triads_.Add(eI);
            Triad eII = new Triad(Enums.Keys.e, Enums.Degree.supertonic);
            triads_.Add(eII);
            Triad eIII = new Triad(Enums.Keys.e, Enums.Degree.mediant);
            triads_.Add(eIII);
            Triad eIV = new Triad(Enums.Keys.e, Enums.Degree.subdominant);
            triads_.Add(eIV);
            Triad eV = new Triad(Enums.Keys.e, Enums.Degree.dominant);
            triads_.Add(eV);
            Triad eVI = new Triad(Enums.Keys.e, Enums.Degree.submediant);
            triads_.Add(eVI);
            Triad eVII = new Triad(Enums.Keys.e, Enums.Degree.subtonic);
            triads_.Add(eVII);
            #endregion e

            // From here on, each tonic triad receives its group by hand; nothing is computed from
            // a triad's contents. Each entry names a triad of another key at a given degree. The
            // tonic itself is added later by the tonic pass, so CI's block reads as: CI's group
            // also holds aIII, FV, dVII, GIV and eVI.
            CI.Equivalents.Add(aIII);
            CI.Equivalents.Add(FV);
            CI.Equivalents.Add(dVII);
            CI.Equivalents.Add(GIV);
            CI.Equivalents.Add(eVI);

            // The lists are not cross-linked between tonics: aI lists CVI, while CI's list names
            // aIII rather than aI. The two tonics therefore end up with separate collections.
            aI.Equivalents.Add(CVI);
            aI.Equivalents.Add(FIII);
            aI.Equivalents.Add(dV);
            aI.Equivalents.Add(GII);
            aI.Equivalents.Add(eIV);

            FI.Equivalents.Add(CIV);
            FI.Equivalents.Add(aVI);
            FI.Equivalents.Add(dIII);
            FI.Equivalents.Add(B_FLAT_V);
            FI.Equivalents.Add(gVII);

            dI.Equivalents.Add(CII);
            dI.Equivalents.Add(aIV);
            dI.Equivalents.Add(FVI);
            dI.Equivalents.Add(B_FLAT_III);
            dI.Equivalents.Add(gV);

            GI.Equivalents.Add(CV);
            GI.Equivalents.Add(aVII);
            GI.Equivalents.Add(eIII);
            GI.Equivalents.Add(DIV);
            GI.Equivalents.Add(bVI);

            eI.Equivalents.Add(CIII);
            eI.Equivalents.Add(aV);
            eI.Equivalents.Add(GVI);
            eI.Equivalents.Add(DII);
            eI.Equivalents.Add(bIV);

            // Two tonics can name triads of each other's keys, since B_FLAT_I names dVI and dI
            // names B_FLAT_III. Each still keeps its own collection, because no list before
            // G_FLAT_I names a tonic triad.
            B_FLAT_I.Equivalents.Add(FIV);
            B_FLAT_I.Equivalents.Add(dVI);
            B_FLAT_I.Equivalents.Add(gIII);
            B_FLAT_I.Equivalents.Add(E_FLAT_V);
            B_FLAT_I.Equivalents.Add(cVII);

            gI.Equivalents.Add(FII);
            gI.Equivalents.Add(dIV);
            gI.Equivalents.Add(B_FLAT_VI);
            gI.Equivalents.Add(E_FLAT_III);
            gI.Equivalents.Add(cV);

            DI.Equivalents.Add(GV);
            DI.Equivalents.Add(eVII);
            DI.Equivalents.Add(bIII);
            DI.Equivalents.Add(AIV);
            DI.Equivalents.Add(f_SHARP_VI);

            bI.Equivalents.Add(GIII);
            bI.Equivalents.Add(eV);
            bI.Equivalents.Add(DVI);
            bI.Equivalents.Add(AII);
            bI.Equivalents.Add(f_SHARP_IV);

            E_FLAT_I.Equivalents.Add(B_FLAT_IV);
            E_FLAT_I.Equivalents.Add(gVI);
            E_FLAT_I.Equivalents.Add(cIII);
            E_FLAT_I.Equivalents.Add(A_FLAT_V);
            E_FLAT_I.Equivalents.Add(fVII);

            cI.Equivalents.Add(B_FLAT_II);
            cI.Equivalents.Add(gIV);
            cI.Equivalents.Add(E_FLAT_VI);
            cI.Equivalents.Add(A_FLAT_III);
            cI.Equivalents.Add(fV);

            AI.Equivalents.Add(DV);
            AI.Equivalents.Add(bVII);
            AI.Equivalents.Add(f_SHARP_III);
            AI.Equivalents.Add(EIV);
            AI.Equivalents.Add(c_SHARP_VI);

            f_SHARP_I.Equivalents.Add(DIII);
            f_SHARP_I.Equivalents.Add(bV);
            f_SHARP_I.Equivalents.Add(AVI);
            f_SHARP_I.Equivalents.Add(EII);
            f_SHARP_I.Equivalents.Add(c_SHARP_IV);

            A_FLAT_I.Equivalents.Add(E_FLAT_IV);
            A_FLAT_I.Equivalents.Add(cVI);
            A_FLAT_I.Equivalents.Add(fIII);
            A_FLAT_I.Equivalents.Add(D_FLAT_V);
            A_FLAT_I.Equivalents.Add(b_FLAT_VII);

            fI.Equivalents.Add(E_FLAT_II);
            fI.Equivalents.Add(cIV);
            fI.Equivalents.Add(A_FLAT_VI);
            fI.Equivalents.Add(D_FLAT_III);
            fI.Equivalents.Add(b_FLAT_V);

            EI.Equivalents.Add(AV);
            EI.Equivalents.Add(f_SHARP_VII);
            EI.Equivalents.Add(c_SHARP_III);
            EI.Equivalents.Add(BIV);
            EI.Equivalents.Add(g_SHARP_VI);

            c_SHARP_I.Equivalents.Add(AIII);
            c_SHARP_I.Equivalents.Add(f_SHARP_V);
            c_SHARP_I.Equivalents.Add(EVI);
            c_SHARP_I.Equivalents.Add(BII);
            c_SHARP_I.Equivalents.Add(g_SHARP_IV);

            // From D_FLAT_I on, the lists have seven entries instead of five, holding triads of
            // both G_FLAT and F_SHARP and of both e_FLAT and d_SHARP; D_FLAT_I names G_FLAT_V,
            // F_SHARP_V, e_FLAT_VII and d_SHARP_VII. After the tonic pass these groups have eight
            // members, against six for groups built from five-entry lists.
            D_FLAT_I.Equivalents.Add(A_FLAT_IV);
            D_FLAT_I.Equivalents.Add(fVI);
            D_FLAT_I.Equivalents.Add(b_FLAT_III);
            D_FLAT_I.Equivalents.Add(G_FLAT_V);
            D_FLAT_I.Equivalents.Add(e_FLAT_VII);
            D_FLAT_I.Equivalents.Add(F_SHARP_V);
            D_FLAT_I.Equivalents.Add(d_SHARP_VII);

            b_FLAT_I.Equivalents.Add(A_FLAT_II);
            b_FLAT_I.Equivalents.Add(fIV);
            b_FLAT_I.Equivalents.Add(D_FLAT_VI);
            b_FLAT_I.Equivalents.Add(G_FLAT_III);
            b_FLAT_I.Equivalents.Add(e_FLAT_V);
            b_FLAT_I.Equivalents.Add(F_SHARP_III);
            b_FLAT_I.Equivalents.Add(d_SHARP_V);

            BI.Equivalents.Add(EV);
            BI.Equivalents.Add(c_SHARP_VII);
            BI.Equivalents.Add(g_SHARP_III);
            BI.Equivalents.Add(G_FLAT_IV);
            BI.Equivalents.Add(e_FLAT_VI);
            BI.Equivalents.Add(F_SHARP_IV);
            BI.Equivalents.Add(d_SHARP_VI);

            g_SHARP_I.Equivalents.Add(EIII);
            g_SHARP_I.Equivalents.Add(c_SHARP_V);
            g_SHARP_I.Equivalents.Add(BVI);
            g_SHARP_I.Equivalents.Add(G_FLAT_II);
            g_SHARP_I.Equivalents.Add(e_FLAT_IV);
            g_SHARP_I.Equivalents.Add(F_SHARP_II);
            g_SHARP_I.Equivalents.Add(d_SHARP_IV);

            // G_FLAT_I's list is the first to name another tonic, F_SHARP_I. Because G_FLAT_I
            // precedes F_SHARP_I in the list, the tonic pass hands this collection to F_SHARP_I
            // before F_SHARP_I's own turn comes.
            G_FLAT_I.Equivalents.Add(D_FLAT_IV);
            G_FLAT_I.Equivalents.Add(b_FLAT_VI);
            G_FLAT_I.Equivalents.Add(BV);
            G_FLAT_I.Equivalents.Add(g_SHARP_VII);
            G_FLAT_I.Equivalents.Add(e_FLAT_III);
            G_FLAT_I.Equivalents.Add(F_SHARP_I);
            G_FLAT_I.Equivalents.Add(d_SHARP_III);

            // e_FLAT_I names the tonic d_SHARP_I the same way. Since e_FLAT_I comes first in list
            // order, d_SHARP_I receives this collection during e_FLAT_I's turn.
            e_FLAT_I.Equivalents.Add(D_FLAT_II);
            e_FLAT_I.Equivalents.Add(b_FLAT_IV);
            e_FLAT_I.Equivalents.Add(BIII);
            e_FLAT_I.Equivalents.Add(g_SHARP_V);
            e_FLAT_I.Equivalents.Add(G_FLAT_VI);
            e_FLAT_I.Equivalents.Add(F_SHARP_VI);
            e_FLAT_I.Equivalents.Add(d_SHARP_I);

            // Holds the same seven triads as G_FLAT_I's list, with G_FLAT_I in place of F_SHARP_I.
            F_SHARP_I.Equivalents.Add(D_FLAT_IV);
            F_SHARP_I.Equivalents.Add(b_FLAT_VI);
            F_SHARP_I.Equivalents.Add(BV);
            F_SHARP_I.Equivalents.Add(g_SHARP_VII);
            F_SHARP_I.Equivalents.Add(G_FLAT_I);
            F_SHARP_I.Equivalents.Add(e_FLAT_III);
            F_SHARP_I.Equivalents.Add(d_SHARP_III);

            // Holds the same seven triads as e_FLAT_I's list, with e_FLAT_I in place of d_SHARP_I.
            d_SHARP_I.Equivalents.Add(D_FLAT_II);
            d_SHARP_I.Equivalents.Add(b_FLAT_IV);
            d_SHARP_I.Equivalents.Add(BIII);
            d_SHARP_I.Equivalents.Add(g_SHARP_V);
            d_SHARP_I.Equivalents.Add(G_FLAT_VI);
            d_SHARP_I.Equivalents.Add(e_FLAT_I);
            d_SHARP_I.Equivalents.Add(F_SHARP_VI);

            // The query is deferred: it runs as the foreach below reads it, walking triads_ in
            // list order and yielding the 26 tonic triads from CI to eI. The loop body changes
            // only Equivalents and never triads_, so this enumeration is not disturbed.
            var triads = from tr in triads_
                         where tr.Degree == Enums.Degree.tonic
                         select tr;
            // Each pass turns one tonic's collection into the shared collection of its whole
            // group. Tonics are visited in list order, so if a triad appears in two tonics'
            // collections, the tonic visited later decides which collection that triad ends up
            // with.
            foreach (var t in triads)
            {
                // The tonic goes into its own list so the shared list names the whole group,
                // itself included. C's list, for example, grows from five entries (aIII, FV, dVII,
                // GIV, eVI) to six with CI. A tonic that an earlier tonic's list already holds (F
                // sharp after G flat, D sharp minor after E flat minor) is not added twice.
                if (!t.Equivalents.Contains(t)) t.Equivalents.Add(t);
                // The self-add above runs before this loop starts, so the collection is not
                // changed while it is enumerated. The loop only reassigns each member's
                // Equivalents property, which leaves the enumerated collection itself untouched.
                foreach (var e in t.Equivalents)
                {
                    // Assigns the same collection object, not a copy, so a later Add through any
                    // member shows up for all of them. Visiting G_FLAT_I sets
                    // F_SHARP_I.Equivalents to G_FLAT_I's collection. When F_SHARP_I's own turn
                    // comes, it is already present, and this line reassigns that same collection
                    // to the same members.
                    e.Equivalents = t.Equivalents;
                }
            }
        }
        #endregion Init Functions
    }
}
