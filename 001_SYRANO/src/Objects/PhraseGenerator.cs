/*
 * Builds and regenerates a musical phrase held as parallel per-note arrays of duration, triad
 * index, octave offset, inversion and chord type, all indexed by note position. InitializePhrase
 * fills the arrays either from scratch or, in update mode, by reusing the stored value at each
 * position under new parameters, and writes every note into a fresh Phrase. RegeneratePolyphony
 * rewrites the chord types and rebuilds at once. AdjustLengthAndDurations only resizes durations_
 * and leaves the rest untouched. Only the arrays are serialized, so the Phrase has to be rebuilt
 * after loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using TheoryLibrary;
using static TheoryLibrary.Enums;
using TheoryLibrary.MTKWrapper;

namespace SYRANO.Objects
{
    [Serializable]
    public class PhraseGenerator : ISerializable
    {
        #region Constants

        private static readonly Duration triadThreshold_ = Duration.half;
        private static readonly Duration diadThreshold_ = Duration.quarter;
        
        private const double arpeggioProbability_ = 0.2;

        #endregion

        #region Data Members

        /// <summary>
        /// Element i of each array describes note i. octaveOffsets_ is stored relative to the
        /// MinOctave that was in use when it was written.
        /// </summary>
        private Duration[] durations_;
        private int[] triadIndices_;
        private int[] octaveOffsets_;
        private Inversion[] inversions_;
        private ChordType[] chordTypes_;

        /// <summary>
        /// Not serialized, so it stays null after deserialization or the parameterless constructor
        /// until InitializePhrase runs.
        /// </summary>
        private Phrase phrase_;

        #endregion

        #region Constructors

        public PhraseGenerator() { }        
        /// <summary>
        /// Copies references, not contents: the new generator shares the template's arrays and
        /// Phrase until one of them assigns a new value to a field.
        /// </summary>
        public PhraseGenerator(PhraseGenerator template)
        {
            this.durations_ = template.durations_;
            this.triadIndices_ = template.triadIndices_;
            this.octaveOffsets_ = template.octaveOffsets_;
            this.inversions_ = template.inversions_;
            this.chordTypes_ = template.chordTypes_;
            this.phrase_ = template.phrase_;
        }

        /// <summary>
        /// Reads the same keys GetObjectData writes. A null Durations entry gives empty arrays for
        /// all five fields, and the other keys are not read.
        /// </summary>
        public PhraseGenerator(SerializationInfo info, StreamingContext ctxt)
        {
            durations_ = (Duration[])info.GetValue("Durations", typeof(Duration[]));

            if(durations_ == null)
            {
                durations_ = new Duration[0];
                triadIndices_ = new int[0];
                octaveOffsets_ = new int[0];
                inversions_ = new Inversion[0];
                chordTypes_ = new ChordType[0];                
            }
            else
            {
                triadIndices_ = (int[])info.GetValue("Triads", typeof(int[]));
                octaveOffsets_ = (int[])info.GetValue("OctaveOffsets", typeof(int[]));
                inversions_ = (Inversion[])info.GetValue("Inversions", typeof(Inversion[]));
                chordTypes_ = (ChordType[])info.GetValue("ChordTypes", typeof(ChordType[]));
            }
        }
        #endregion

        #region Properties

        public Duration[] Durations { get { return this.durations_; } set { this.durations_ = value; } }
        public Phrase Phrase { get { return phrase_; } set { phrase_ = value; } }

        #endregion

        #region Actions

        public void AdjustLengthAndDurations(PhraseParameters parameters)
        {
            // The other arrays keep their old lengths, so update mode in InitializePhrase reuses
            // their entries by index only where they still exist.
            this.durations_ = RandomGenerator.ResizeDurations(durations_, parameters.MinDuration, parameters.MaxDuration, parameters.Beats);
        }

        public void RegeneratePolyphony(PhraseParameters parameters)
        {
            var newChordTypes = new List<ChordType>();

            for(int i = 0; i < durations_.Length; i++)
            {
                // Maps each stored type onto the requested polyphony. Polyphony 1 makes every
                // non-arpeggio a single note and 3 makes each a triad. Polyphony 2 turns triads
                // and notes into thirds and keeps thirds and fifths. Any other value keeps all
                // types as they are. chordTypes_ must be at least as long as durations_, since
                // both are read by the same index.
                if(chordTypes_[i] == ChordType.triad)
                {
                    if(parameters.Polyphony == 1)
                    {
                        newChordTypes.Add(ChordType.note);
                    }
                    else if(parameters.Polyphony == 2)
                    {
                        newChordTypes.Add(ChordType.third);
                    }
                    else
                    {
                        newChordTypes.Add(ChordType.triad);
                    }
                }
                else if(chordTypes_[i] == ChordType.third || chordTypes_[i] == ChordType.fifth)
                {
                    if(parameters.Polyphony == 1)
                    {
                        newChordTypes.Add(ChordType.note);
                    }
                    else if(parameters.Polyphony == 3)
                    {
                        newChordTypes.Add(ChordType.triad);
                    }
                    else
                    {
                        newChordTypes.Add(chordTypes_[i]);
                    }
                }
                else if(chordTypes_[i] == ChordType.note)
                {
                    if(parameters.Polyphony == 2)
                    {
                        newChordTypes.Add(ChordType.third);
                    }
                    else if(parameters.Polyphony == 3)
                    {
                        newChordTypes.Add(ChordType.triad);
                    }
                    else
                    {
                        newChordTypes.Add(ChordType.note);
                    }
                }
                else
                {
                    // arpeggios are kept, so each chord type stays with its note
                    newChordTypes.Add(chordTypes_[i]);
                }
            }

            chordTypes_ = newChordTypes.ToArray();

            // InitializePhrase keeps these stored types only when RandomPolyphony is set.
            // Otherwise it recomputes each one from GetChordType using Polyphony.
            InitializePhrase(parameters, true);
        }

        /// <summary>
        /// Randomly initializes entire song
        /// </summary>
        public void InitializePhrase(PhraseParameters parameters, bool updateOnly)
        {
            // New values collect in local lists and the fields are assigned together after the
            // loop. An exception partway through therefore leaves the previous state in place.
            var newTriadIndices = new List<int>();
            var newOctaveOffsets = new List<int>();
            var newInversions = new List<Inversion>();
            var newChordTypes = new List<ChordType>();

            Phrase newPhrase = new Phrase(parameters.Transpose);

            Duration[] newDurations = null;

            // A stored rhythm is reused in update mode or when PreserveRhythm is set. When
            // durations_ is null, as after the parameterless constructor, a random rhythm is drawn
            // even in update mode.
            if((updateOnly || parameters.PreserveRhythm) && durations_ != null)
            {
                // Just update variables and octave offsets
                newDurations = durations_;
            }
            else
            {
                // Update rhythm as well
                newDurations = RandomGenerator.GetRandomDurations(parameters.MinDuration, parameters.MaxDuration, parameters.Beats);
            }

            // In update mode, triadIndices_, octaveOffsets_, chordTypes_ and inversions_ must be
            // non-null, because their Length is read for each position.
            for(int i = 0; i < newDurations.Length; i++)
            {
                int triadIndex;

                // Determine triad
                if(i == 0 && parameters.FirstTriad.HasValue)
                {
                    triadIndex = parameters.FirstTriad.Value;
                }
                else if(i == newDurations.Length - 1 && parameters.LastTriad.HasValue)
                {
                    triadIndex = parameters.LastTriad.Value;
                }
                else if(updateOnly && i < triadIndices_.Length)
                {
                    triadIndex = triadIndices_[i];
                }
                else
                {
                    triadIndex = RandomGenerator.GetRandomInt(0, parameters.Triads.Length - 1);
                }

                newTriadIndices.Add(triadIndex);

                // Determine octave
                int octaveOffset = 0; // MIN Octave

                // Stored offsets are relative, so they are re-based on the current MinOctave and
                // capped at MaxOctave. For example, offset 2 with MinOctave 3 and MaxOctave 4
                // gives min(4, 5) = 4.
                if(updateOnly && i < octaveOffsets_.Length)
                {                    
                    octaveOffset = Math.Min(parameters.MaxOctave, parameters.MinOctave + octaveOffsets_[i]);
                }
                else
                {
                    octaveOffset = RandomGenerator.GetRandomInt(parameters.MinOctave, parameters.MaxOctave);                                      
                }

                // Stores the offset relative to MinOctave (4 − 3 = 1 in that example), while
                // WriteToPhrase below receives the absolute octave.
                newOctaveOffsets.Add(octaveOffset - parameters.MinOctave);

                // Determine polyphony
                ChordType chordType = ChordType.note;

                // With fixed polyphony, every position is recomputed from Polyphony, and stored
                // chord types are ignored even in update mode.
                if(!parameters.RandomPolyphony)
                {
                    // Override with polyphony setting
                    chordType = GetChordType(newDurations[i], parameters);
                }                
                else if(updateOnly && i < chordTypes_.Length) // Does not exist on initialize
                {
                    // If it is too long for arpeggio, make it something else
                    if((chordTypes_[i] == ChordType.ascendingArpeggio || chordTypes_[i] == ChordType.descendingArpeggio)
                        && newDurations[i] < Duration.quarter)
                    {
                        // A stored arpeggio whose note is now shorter than a quarter is chosen
                        // again, because GetChordType only picks arpeggios at a quarter or longer.
                        chordType = GetChordType(newDurations[i], parameters);
                    }
                    else
                    {
                        chordType = chordTypes_[i];
                    }                    
                }
                else // Purely random polyphony
                {
                    chordType = GetChordType(newDurations[i], parameters);
                }                

                newChordTypes.Add(chordType);

                // Determine inversion
                Inversion inversion;
 
                // Stored inversions are checked before the pins. In update mode a pinned first or
                // last triad therefore keeps its previous inversion instead of being reset to
                // first.
                if(updateOnly && i < inversions_.Length)
                {
                    inversion = inversions_[i];
                }
                else if (i == 0 && parameters.FirstTriad.HasValue)
                {
                    inversion = Inversion.first;
                }
                else if (i == newDurations.Length - 1 && parameters.LastTriad.HasValue)
                {
                    inversion = Inversion.first;
                }
                else if(!parameters.RandomInversions || chordType == ChordType.note)
                {
                    // Single notes and fixed-inversion settings use the first inversion.
                    // WriteToPhrase passes the inversion on only for triads.
                    inversion = Inversion.first;
                }
                else
                {
                    inversion = RandomGenerator.GetRandomInversion();
                }

                newInversions.Add(inversion);

                WriteToPhrase(chordType, newPhrase, parameters.Triads[triadIndex], octaveOffset, newDurations[i], inversion);
            }

            this.durations_ = newDurations;
            this.triadIndices_ = newTriadIndices.ToArray();
            this.octaveOffsets_ = newOctaveOffsets.ToArray();
            this.inversions_ = newInversions.ToArray();
            this.chordTypes_ = newChordTypes.ToArray();
            this.phrase_ = newPhrase;
        }

        #endregion

        #region ISerializable

        /// <summary>
        /// Writes the five arrays under the keys the deserialization constructor reads. The Phrase
        /// is left out and must be rebuilt after loading.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Durations", this.durations_);
            info.AddValue("Triads", this.triadIndices_);
            info.AddValue("OctaveOffsets", this.octaveOffsets_);
            info.AddValue("Inversions", this.inversions_);
            info.AddValue("ChordTypes", this.chordTypes_);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The last WriteArpeggio argument is true for descending. Any type not listed, including
        /// note, falls through to WriteNote.
        /// </summary>
        private void WriteToPhrase(ChordType chord, Phrase p, Triad triad, int octave, Duration duration, Inversion inversion)
        {            
            switch(chord)
            {
                case ChordType.ascendingArpeggio:
                    p.WriteArpeggio(triad.Key, triad.Degree, octave, duration, false);
                    break;
                case ChordType.descendingArpeggio:
                    p.WriteArpeggio(triad.Key, triad.Degree, octave, duration, true);
                    break;
                case ChordType.triad:
                    p.WriteTriad(triad.Key, triad.Degree, inversion, octave, duration);
                    break;
                case ChordType.third:
                    p.WriteThird(triad.Key, triad.Degree, octave, duration);
                    break;
                case ChordType.fifth:
                    p.WriteFifth(triad.Key, triad.Degree, octave, duration);
                    break;
                default:
                    p.WriteNote(triad.Key, triad.Degree, octave, duration);
                    break;
            }
        }
        
        /// <summary>
        /// With random polyphony, a quarter or longer may become an arpeggio, gated by
        /// GetRandomBool(arpeggioProbability_) and unless PreserveRhythm is set. Failing that, half
        /// or longer gives a triad, quarter or longer a random third or fifth, and anything shorter
        /// a note. With fixed polyphony, 3 gives a triad, 2 a random third or fifth, and any other
        /// value a note.
        /// </summary>
        private ChordType GetChordType(Duration duration, PhraseParameters parameters)
        {
            ChordType newChordType = ChordType.note;

            if(parameters.RandomPolyphony &&            // Allow arpeggios
                duration >= Duration.quarter &&         // Must be quarter note or longer
                !parameters.PreserveRhythm &&           // Will screw the rhythm
                RandomGenerator.GetRandomBool(arpeggioProbability_))
            {
                newChordType = RandomGenerator.GetRandomBool() ? ChordType.ascendingArpeggio : ChordType.descendingArpeggio;
            }
            else if (!parameters.RandomPolyphony && parameters.Polyphony == 3 || // All polyphonic
                    parameters.RandomPolyphony && duration >= triadThreshold_)   // Allow for random polyphony
            {
                newChordType = ChordType.triad;
            }
            else if(!parameters.RandomPolyphony && parameters.Polyphony == 2 || // Must be diadic
                   parameters.RandomPolyphony && duration >= diadThreshold_) // Allow for random diads
            {
                if (RandomGenerator.GetRandomBool())
                {
                    newChordType = ChordType.third;
                }
                else
                {
                    newChordType = ChordType.fifth;
                }
            }
            else
            {
                newChordType = ChordType.note;
            }

            return newChordType;
        }

        #endregion
    }
}
