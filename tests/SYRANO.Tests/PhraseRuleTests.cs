/*
 * Checks the phrase rules of a SegmentController built without any UI. Because phrases are random,
 * each rule is drawn DRAWS times. Helpers reach into the controller's private PhraseGenerator and
 * reduce note groups to pitch classes, so triads can be compared whatever their octave or
 * inversion. The tests cover exact tick length, kept first and last triads, polyphony and arpeggio
 * rate, and the effect of durations, octaves and transpose.
 */
using System;
using System.Linq;
using SYRANO.Objects;
using SYRANO.Views;
using TheoryLibrary;
using TheoryLibrary.MTKWrapper;
using Xunit;

namespace SYRANO.Tests
{
    /// <summary>
    /// The rules a segment's phrase follows, drawn many times since the phrase is random.
    /// </summary>
    public class PhraseRuleTests
    {
        /// <summary>
        /// Each random rule is drawn 30 times. The arpeggio bounds below are scaled from this
        /// count.
        /// </summary>
        private const int DRAWS = 30;

        private readonly MainView view_ = Sandbox.Window;

        private static SegmentController NewController()
        {
            SegmentController controller = new SegmentController();
            // An empty handler gives the controller's refresh event a listener, since no row is
            // attached.
            controller.UIRefreshRequired += delegate { };
            controller.SetPoolName(PoolManager.DEFAULT_POOL_NAME);
            return controller;
        }

        private static ChordType[] ChordTypes(SegmentController controller)
        {
            return Sandbox.Field<ChordType[]>(Sandbox.Field<PhraseGenerator>(controller, "generator_"), "chordTypes_");
        }

        private static int[] PitchClasses(Note[] group)
        {
            // Reduces each note to its MIDI pitch class: for example 60 gives 0 and 64 gives 4.
            return group.Select(n => n.NoteName.GetMIDIValue() % 12).ToArray();
        }

        private static int[] PitchClasses(Triad triad)
        {
            // Writes the triad into a scratch phrase as one quarter in octave 4. Only its pitch
            // classes are kept, and inversion and octave do not change those.
            Phrase phrase = new Phrase(0);
            phrase.WriteTriad(triad.Key, triad.Degree, Enums.Inversion.first, 4, Enums.Duration.quarter);
            return PitchClasses(phrase.Notes[0]);
        }

        [Fact]
        public void APhraseFillsItsBeatsExactlyWhenMadeAndWhenResized()
        {
            SegmentController controller = NewController();
            for (int draw = 0; draw < DRAWS; draw++)
            {
                // Beats cycle from 1 to 16. Resizing to 17 − beats then walks 16 down to 1, for
                // example 1 beat (24 ticks) resized to 16 beats (384 ticks), without re-creating
                // the phrase.
                int beats = draw % 16 + 1;
                controller.SetBeats(beats);
                controller.InitializePhrase(false);
                Assert.Equal(beats * 24, Sandbox.Ticks(controller.SegmentPhrase));

                controller.SetBeats(17 - beats);
                Assert.Equal((17 - beats) * 24, Sandbox.Ticks(controller.SegmentPhrase));
            }
        }

        [Fact]
        public void TheFirstAndLastTriadsAreKept()
        {
            SegmentController controller = NewController();
            Triad[] triads = PoolManager.Instance.GetPool(PoolManager.DEFAULT_POOL_NAME).GetTriads();
            for (int draw = 0; draw < DRAWS; draw++)
            {
                // Stepping by 7 and by 11 modulo the pool size pairs different first and last
                // triads across the draws.
                Triad first = triads[draw * 7 % triads.Length];
                Triad last = triads[draw * 11 % triads.Length];
                controller.SetTriadFirstAndLast(first.TriadName, last.TriadName);
                controller.InitializePhrase(false);

                // Except being empty means the group's pitch classes are a subset of the triad's,
                // which holds even when a group has fewer than three notes.
                Assert.Empty(PitchClasses(controller.SegmentPhrase.Notes.First()).Except(PitchClasses(first)));
                Assert.Empty(PitchClasses(controller.SegmentPhrase.Notes.Last()).Except(PitchClasses(last)));
            }
            // An unknown first triad name with an empty last name must throw ArgumentException.
            Assert.Throws<ArgumentException>(() => controller.SetTriadFirstAndLast("H Major I", string.Empty));
        }

        [Fact]
        public void PolyphonyGivesGroupsOfThatManyNotes()
        {
            SegmentController controller = NewController();
            controller.InitializePhrase(false);
            for (int polyphony = 1; polyphony <= 3; polyphony++)
            {
                controller.SetPolyphony(polyphony, false);
                // A new polyphony reshapes the current phrase, and newly made phrases keep it.
                Assert.All(controller.SegmentPhrase.Notes, g => Assert.Equal(polyphony, g.Length));
                controller.InitializePhrase(false);
                Assert.All(controller.SegmentPhrase.Notes, g => Assert.Equal(polyphony, g.Length));
            }

            // Random polyphony arpeggiates one quarter in five, and a new polyphony keeps each arpeggio.
            controller.SetPolyphony(2, true);
            // Fixing durations to a quarter makes 16 beats give 16 chords per draw, or 480 in all.
            controller.SetDurations("1/4", "1/4");
            controller.SetBeats(16);
            int arpeggios = 0;
            for (int draw = 0; draw < DRAWS; draw++)
            {
                controller.InitializePhrase(false);
                ChordType[] chords = ChordTypes(controller);
                arpeggios += chords.Count(c => c == ChordType.ascendingArpeggio || c == ChordType.descendingArpeggio);
                controller.SetPolyphony(2, true);
                // Setting random polyphony again must keep each chord type the phrase already has.
                Assert.Equal(chords, ChordTypes(controller));
            }
            // One in five of 480 chords is 96 arpeggios expected. The test accepts 48 to 144.
            Assert.InRange(arpeggios, DRAWS * 16 / 10, DRAWS * 16 * 3 / 10);
        }

        [Fact]
        public void DurationsOctavesAndTransposeShapeThePhrase()
        {
            SegmentController controller = NewController();
            controller.SetPolyphony(3, false);
            controller.InitializePhrase(false);
            controller.SetDurations("1/4", "1/4");
            // A quarter lasts 24 ticks, the same unit Sandbox.Ticks counts.
            Assert.All(controller.SegmentPhrase.Notes, g => Assert.Equal(24, g[0].GetDuration()));

            controller.SetOctaves(5, 5);
            // Octave 5 puts every note at MIDI 72 or above, and octave 1 keeps every note below
            // 72.
            Assert.True(controller.SegmentPhrase.Notes.SelectMany(g => g).All(n => n.NoteName.GetMIDIValue() >= 72));
            controller.SetOctaves(1, 1);
            Assert.True(controller.SegmentPhrase.Notes.SelectMany(g => g).All(n => n.NoteName.GetMIDIValue() < 72));

            controller.SetTranspose(5);
            Assert.Equal(5, controller.SegmentPhrase.Transpose);

            // A minimum longer than the beats left lets shorter durations fill the phrase.
            controller.SetDurations("1/2", "1");
            controller.SetBeats(3);
            controller.InitializePhrase(false);
            Assert.Equal(3 * 24, Sandbox.Ticks(controller.SegmentPhrase));
        }
    }
}
