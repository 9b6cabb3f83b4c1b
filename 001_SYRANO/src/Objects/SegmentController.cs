/*
 * Keeps one segment's user settings and turns them into a PhraseParameters value for its
 * PhraseGenerator. Settings are held in editable form, as decimals and duration description
 * strings, and each setter mirrors its value into parameters_. When a phrase already exists, the
 * setter then asks the generator to rebuild it: most call InitializePhrase with updateOnly true, a
 * pool change passes false, and polyphony changes call RegeneratePolyphony. Serialization stores
 * the settings plus the generator, and the loading constructor rebuilds parameters_ from them.
 * UIRefreshRequired fires when the controller itself changes beats, durations or the last triad,
 * so a view can re-read them.
 */
using System;
using System.Linq;
using TheoryLibrary;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing;

namespace SYRANO.Objects
{
    [Serializable]
    public sealed class SegmentController : ISerializable
    {
        /// <summary>
        /// Raised by InitializePhrase(template) and UpdateLengthsAndDurations after they overwrite
        /// beats, durations or the last triad without going through the setters.
        /// </summary>
        public event SYRANO.Configuration.Delegates.VoidEmptyDelegate UIRefreshRequired;

        /// <summary>
        /// Defaults for a new segment: octave 3 for both bounds and 8 beats.
        /// </summary>
        private static readonly decimal DEFAULT_OCTAVE = 3;
        private static readonly decimal DEFAULT_BEATS = 8;
        /// <summary>
        /// Random inversions are always on; both the RandomInversions property and parameters_ read
        /// this constant.
        /// </summary>
        private const bool RANDOM_INVERSIONS = true;

        /// <summary>
        /// Settings in editable form: numbers as decimal, cast to int for parameters_ so fractions
        /// are truncated; durations as enum description strings; triads by name, with empty meaning
        /// none.
        /// </summary>
        private decimal beats_ = 0;
        private string poolName_ = string.Empty;
        private string minDuration_ = string.Empty;
        private string maxDuration_ = string.Empty;
        private decimal minOctave_ = 0;
        private decimal maxOctave_ = 0;
        private decimal transpose_ = 0;
        private decimal polyphony_ = 3;
        private string firstTriad_ = string.Empty;
        private string lastTriad_ = string.Empty;
        /// <summary>
        /// locked_ is stored, serialized and exposed but never feeds parameters_; rhythm locking
        /// goes through SetRhythmLocked instead.
        /// </summary>
        private bool locked_ = false;
        private bool randomPolyphony_ = true;
        private Color segmentColor_ = AppConstants.COLOR_SEGMENT_DEFAULT;

        //
        // no-serialized fields
        //
        private PhraseParameters parameters_;
        /// <summary>
        /// parameters_ is rebuilt from the serialized fields on load, pool_ stays null until a
        /// non-empty pool name is resolved, and generator_ is written explicitly by GetObjectData.
        /// </summary>
        private TriadPool pool_;
        private PhraseGenerator generator_;

        /// <summary>
        /// Default segment: sixteenth to whole durations, octave 3, 8 beats and no pool name, so
        /// InitializePhraseParameters leaves Triads null.
        /// </summary>
        public SegmentController()
        {
            minDuration_ = Enums.GetEnumDescription(Enums.Duration.sixteenth);
            maxDuration_ = Enums.GetEnumDescription(Enums.Duration.whole);
            minOctave_ = DEFAULT_OCTAVE;
            maxOctave_ = DEFAULT_OCTAVE;
            beats_ = DEFAULT_BEATS;
            segmentColor_ = AppConstants.COLOR_SEGMENT_DEFAULT;

            generator_ = new PhraseGenerator();
            InitializePhraseParameters();
        }

        /// <summary>
        /// Copies a template's settings. Locked is not copied and starts false, the color is copied
        /// only when useColor is set, and pool_ stays null until the pool is next resolved. With
        /// usePhrase and an existing template phrase, the generator is copied and then updated;
        /// otherwise a new generator is created.
        /// </summary>
        public SegmentController(SegmentController template, bool usePhrase, bool useColor)
        {
            poolName_ = template.PoolName;
            minDuration_ = template.MinDuration;
            maxDuration_ = template.MaxDuration;
            minOctave_ = template.MinOctave;
            maxOctave_ = template.MaxOctave;
            beats_ = template.Beats;
            firstTriad_ = template.FirstTriad;
            lastTriad_ = template.LastTriad;
            transpose_ = template.transpose_;
            polyphony_ = template.polyphony_;
            randomPolyphony_ = template.randomPolyphony_;
            // parameters_ is a struct, so its fields are copied here, but the Triads array is the
            // same one the template holds.
            parameters_ = template.parameters_; // don't recompute everything

            if (usePhrase && template.SegmentPhrase != null)
            {
                generator_ = new PhraseGenerator(template.generator_);
                generator_.InitializePhrase(parameters_, true);
            }
            else
            {
                generator_ = new PhraseGenerator();
            }

            if (useColor) segmentColor_ = template.Color;
        }

        /// <summary>
        /// Rebuilds a saved segment from the keys written by GetObjectData, so key names must stay
        /// in step with it. A pool name PoolManager no longer knows is replaced by the default pool
        /// after a warning box, and parameters_ is then rebuilt before the restored phrase is
        /// updated.
        /// </summary>
        public SegmentController(SerializationInfo info, StreamingContext ctxt)
        {
            poolName_ = (string)info.GetValue("PoolName", typeof(string));
            beats_ = (decimal)info.GetValue("Beats", typeof(decimal));
            minDuration_ = (string)info.GetValue("MinDuration", typeof(string));
            maxDuration_ = (string)info.GetValue("MaxDuration", typeof(string));
            minOctave_ = (decimal)info.GetValue("MinOctave", typeof(decimal));
            maxOctave_ = (decimal)info.GetValue("MaxOctave", typeof(decimal));
            transpose_ = (decimal)info.GetValue("Transpose", typeof(decimal));
            polyphony_ = (decimal)info.GetValue("Polyphony", typeof(decimal));
            firstTriad_ = (string)info.GetValue("FirstTriad", typeof(string));
            lastTriad_ = (string)info.GetValue("LastTriad", typeof(string));
            locked_ = (bool)info.GetValue("Locked", typeof(bool));
            randomPolyphony_ = (bool)info.GetValue("RandomPolyphony", typeof(bool));
            segmentColor_ = (Color)info.GetValue("Color", typeof(Color));
            generator_ = (PhraseGenerator)info.GetValue("PhraseGenerator", typeof(PhraseGenerator));

            // handle missing pools
            if (!PoolManager.Instance.Contains(poolName_))
            {
                MessageBox.Show("Pool '" + poolName_ + "' not found.", string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                poolName_ = PoolManager.DEFAULT_POOL_NAME;
            }

            // Must run after the pool fallback so triad indices resolve against the pool actually
            // used; it throws ArgumentException when a saved first or last triad name is missing
            // from that pool.
            InitializePhraseParameters();
            generator_.InitializePhrase(parameters_, true);
        }

        /// <summary>
        /// Read-only views of the settings; changes go through the Set methods so parameters_ stays
        /// in step with these fields.
        /// </summary>
        public string PoolName
        {
            get { return poolName_; }
        }

        public string MinDuration
        {
            get { return minDuration_; }
        }

        public string MaxDuration
        {
            get { return maxDuration_; }
        }

        public decimal MinOctave
        {
            get { return minOctave_; }
        }

        public decimal MaxOctave
        {
            get { return maxOctave_; }
        }

        public decimal Transpose
        {
            get { return transpose_; }
        }

        public decimal Polyphony
        {
            get { return polyphony_; }
        }

        public decimal Beats
        {
            get { return beats_; }
        }

        public string FirstTriad
        {
            get { return firstTriad_; }
        }

        public string LastTriad
        {
            get { return lastTriad_; }
        }

        public bool Locked
        {
            get { return locked_; }
            set { locked_ = value; }
        }

        public bool RandomInversions
        {
            get { return RANDOM_INVERSIONS; }
        }

        public bool RandomPolyphony
        {
            get { return randomPolyphony_; }
        }

        public Color Color
        {
            get { return segmentColor_; }
            set { segmentColor_ = value; }
        }

        /// <summary>
        /// Setters and InitializePhrase(template) treat null here as having no phrase yet.
        /// </summary>
        public TheoryLibrary.MTKWrapper.Phrase SegmentPhrase
        {
            get { return generator_.Phrase; }
        }

        /// <summary>
        /// updateOnly is passed straight to the generator; the setters pass true, while RefreshPool
        /// and SetPoolName pass false.
        /// </summary>
        public void InitializePhrase(bool updateOnly)
        {
            generator_.InitializePhrase(parameters_, updateOnly);
        }

        /// <summary>
        /// Makes this segment follow the template's rhythm. Both phrases are generated first if
        /// missing, then beats, durations and the generator's Durations are taken from the
        /// template, and this phrase is updated with this segment's other settings.
        /// </summary>
        public void InitializePhrase(SegmentController template)
        {
            if (template.SegmentPhrase == null) template.InitializePhrase(false);
            if (SegmentPhrase == null) InitializePhrase(false);

            beats_ = template.Beats;
            minDuration_ = template.MinDuration;
            maxDuration_ = template.MaxDuration;
            parameters_.Beats = template.parameters_.Beats;
            parameters_.MinDuration = template.parameters_.MinDuration;
            parameters_.MaxDuration = template.parameters_.MaxDuration;
            // Beats and durations changed without the setters, so the view is told to re-read
            // them.
            UIRefreshRequired();

            // Durations are assigned before the update-only call so this phrase is rebuilt on the
            // template's rhythm.
            generator_.Durations = template.generator_.Durations;
            generator_.InitializePhrase(parameters_, true);
        }

        /// <summary>
        /// Key names must match the loading constructor; parameters_ and pool_ are not written and
        /// are rebuilt on load.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Beats", beats_);
            info.AddValue("PoolName", poolName_);
            info.AddValue("MinDuration", minDuration_);
            info.AddValue("MaxDuration", maxDuration_);
            info.AddValue("MinOctave", minOctave_);
            info.AddValue("MaxOctave", maxOctave_);
            info.AddValue("Transpose", transpose_);
            info.AddValue("Polyphony", polyphony_);
            info.AddValue("FirstTriad", firstTriad_);
            info.AddValue("LastTriad", lastTriad_);
            info.AddValue("Locked", locked_);
            info.AddValue("RandomPolyphony", randomPolyphony_);
            info.AddValue("Color", segmentColor_);
            info.AddValue("PhraseGenerator", generator_);
        }

        /// <summary>
        /// Fetches the pool object from PoolManager again by the current name and takes its current
        /// triads; an existing phrase is regenerated with updateOnly false. The first and last
        /// indices are left as they were.
        /// </summary>
        public void RefreshPool()
        {
            pool_ = PoolManager.Instance.GetPool(poolName_);
            parameters_.Triads = pool_.GetTriads();
            if (generator_.Phrase != null) generator_.InitializePhrase(parameters_, false);
        }

        /// <summary>
        /// Does nothing when the name is unchanged. Otherwise first and last triads are cleared,
        /// because their indices point into the old pool's triad array, and an existing phrase is
        /// regenerated in full.
        /// </summary>
        public void SetPoolName(string value)
        {
            if (poolName_ != value)
            {
                poolName_ = value;
                pool_ = PoolManager.Instance.GetPool(poolName_);
                parameters_.Triads = pool_.GetTriads();
                parameters_.FirstTriad = null;
                parameters_.LastTriad = null;
                firstTriad_ = string.Empty;
                lastTriad_ = string.Empty;
                if (generator_.Phrase != null) generator_.InitializePhrase(parameters_, false);
            }
        }

        /// <summary>
        /// min and max are duration description strings that GetEnumKey maps back to enum values;
        /// the generator's Durations are then recomputed.
        /// </summary>
        public void SetDurations(string min, string max)
        {
            minDuration_ = min;
            parameters_.MinDuration = (Enums.Duration)Enums.GetEnumKey(
                typeof(Enums.Duration), minDuration_);

            maxDuration_ = max;
            parameters_.MaxDuration = (Enums.Duration)Enums.GetEnumKey(
                typeof(Enums.Duration), maxDuration_);

            UpdateLengthsAndDurations();
        }

        /// <summary>
        /// Bounds are truncated to int, and an existing phrase is updated in place with updateOnly
        /// true.
        /// </summary>
        public void SetOctaves(decimal min, decimal max)
        {
            minOctave_ = min;
            parameters_.MinOctave = (int)minOctave_;
            maxOctave_ = max;
            parameters_.MaxOctave = (int)maxOctave_;
            if (generator_.Phrase != null) generator_.InitializePhrase(parameters_, true);
        }

        /// <summary>
        /// Beats change the phrase length, so UpdateLengthsAndDurations may also adjust the last
        /// triad.
        /// </summary>
        public void SetBeats(decimal value)
        {
            beats_ = value;
            parameters_.Beats = (int)beats_;
            UpdateLengthsAndDurations();
        }

        /// <summary>
        /// Resolves first and last triad names to indices into parameters_.Triads, with null or
        /// empty meaning no constraint. Without a pool name only empty names are accepted, and an
        /// unknown name throws ArgumentException.
        /// </summary>
        public void SetTriadFirstAndLast(string first, string last)
        {
            if (string.IsNullOrEmpty(poolName_))
            {
                if (!string.IsNullOrEmpty(first) || !string.IsNullOrEmpty(last))
                    throw new ArgumentException("PoolName not specified");
            }
            else if (pool_ == null)
            {
                // The copy constructor leaves pool_ null even with a pool name, so the pool is
                // loaded here before indices are looked up.
                RefreshPool();
            }

            // update parameters
            if (string.IsNullOrEmpty(first))
            {
                parameters_.FirstTriad = null;
            }
            else
            {
                // The first match wins, so with duplicate names the lowest index is used; for
                // triads named A, B, C, first = B gives index 1.
                int index = -1;
                for (int i = 0; i < parameters_.Triads.Length; ++i)
                {
                    if (parameters_.Triads[i].TriadName == first)
                    {
                        index = i;
                        break;
                    }
                }

                if (index < 0)
                {
                    // something is amiss
                    throw new ArgumentException("'" + 
                        first + "' does not exist in pool '" + poolName_ + "'");
                }
                parameters_.FirstTriad = index;
            }

            // If the last name fails to resolve, parameters_.FirstTriad has already changed while
            // the stored names below have not.
            if (string.IsNullOrEmpty(last))
            {
                parameters_.LastTriad = null;
            }
            else
            {
                int index = -1;
                for (int i = 0; i < parameters_.Triads.Length; ++i)
                {
                    if (parameters_.Triads[i].TriadName == last)
                    {
                        index = i;
                        break;
                    }
                }

                if (index < 0)
                {
                    // something is amiss
                    throw new ArgumentException("'" + last + "' does not exist in pool '" + poolName_ + "'");
                }
                parameters_.LastTriad = index;
            }

            // Names are stored only after both resolved, then an existing phrase is updated in
            // place.
            firstTriad_ = first;
            lastTriad_ = last;
            if (generator_.Phrase != null) generator_.InitializePhrase(parameters_, true);
        }

        /// <summary>
        /// Only sets the flag, which takes effect on the next generator initialization; it is not
        /// serialized and InitializePhraseParameters resets it to false.
        /// </summary>
        public void SetRhythmLocked(bool value)
        {
            parameters_.PreserveRhythm = value;
        }

        /// <summary>
        /// Transpose is truncated to int and applied by updating an existing phrase in place.
        /// </summary>
        public void SetTranspose(decimal value)
        {
            transpose_ = value;
            parameters_.Transpose = (int)transpose_;
            if (generator_.Phrase != null) generator_.InitializePhrase(parameters_, true);
        }

        /// <summary>
        /// Calls RegeneratePolyphony rather than InitializePhrase; the voice count is truncated to
        /// int.
        /// </summary>
        public void SetPolyphony(decimal value, bool random)
        {
            polyphony_ = value;
            parameters_.Polyphony = (int)polyphony_;
            randomPolyphony_ = random;
            parameters_.RandomPolyphony = randomPolyphony_;

            if (generator_.Phrase != null) generator_.RegeneratePolyphony(parameters_);
        }

        //================================================================================
        // private
        //================================================================================

        private void InitializePhraseParameters()
        {
            // Starts from a new struct, so PreserveRhythm resets to false and first and last stay
            // null when there is no pool name. With a pool name, triads and first and last indices
            // are resolved, and SetTriadFirstAndLast may also update an existing phrase.
            parameters_ = new PhraseParameters();
            parameters_.Beats = (int)beats_;
            parameters_.MaxDuration = (Enums.Duration)Enums.GetEnumKey(typeof(Enums.Duration), maxDuration_);
            parameters_.MinDuration = (Enums.Duration)Enums.GetEnumKey(typeof(Enums.Duration), minDuration_);
            parameters_.MaxOctave = (int)maxOctave_;
            parameters_.MinOctave = (int)minOctave_;
            parameters_.Transpose = (int)transpose_;
            parameters_.Polyphony = (int)polyphony_;
            parameters_.RandomInversions = RANDOM_INVERSIONS;
            parameters_.RandomPolyphony = randomPolyphony_;

            if (!string.IsNullOrEmpty(poolName_))
            {
                pool_ = PoolManager.Instance.GetPool(poolName_);
                parameters_.Triads = pool_.GetTriads();
                SetTriadFirstAndLast(firstTriad_, lastTriad_);
            }
        }

        /// <summary>
        /// Called after beats or durations change. If a phrase exists, the generator adjusts
        /// Durations and the last triad is fitted to the new count; without a phrase, the new
        /// parameters are used on the next InitializePhrase.
        /// </summary>
        private void UpdateLengthsAndDurations()
        {
            if (generator_.Phrase != null)
            {
                // get length before recompute
                int previous = generator_.Durations.Length;

                generator_.AdjustLengthAndDurations(parameters_);

                // get new length
                int current = generator_.Durations.Length;

                // With one duration left the single chord is both first and last, so last copies
                // first, which may be null.
                if (current == 1)
                {
                    lastTriad_ = firstTriad_;
                    parameters_.LastTriad = parameters_.FirstTriad;
                }
                else if (previous > current)
                {
                    // just clear
                    lastTriad_ = string.Empty;
                    // For example, shrinking from 4 durations to 2 clears the last triad, while
                    // growing from 2 to 4 keeps it.
                    parameters_.LastTriad = null;
                }

                // The view is told that the last triad may have changed before the phrase is
                // updated.
                UIRefreshRequired();
                generator_.InitializePhrase(parameters_, true);
            }
        }
    }
}
