/*
 * Checks TheoryLibrary from triad lookup to sound. TriadManager lookups and equivalents come
 * first, then the MIDI note numbers and tick lengths that Phrase's writers produce, then
 * PhrasePlayer's export and timed playback. Export is checked by reading the written file back
 * with NAudio. Playback is checked through the lines the stub OutputDevice prints, captured by
 * Sandbox.Capture, along with elapsed time and the PlayingNextPhrase reports. Lengths are in
 * ticks, 24 to a quarter note, as the export test reads from the file header.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using NAudio.Midi;
using TheoryLibrary;
using TheoryLibrary.MTKWrapper;
using Xunit;

namespace SYRANO.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// Gives each group of notes in the phrase as MIDI numbers, in the order the writer put
        /// them. For a second-inversion C triad that is {72, 64, 67}: the raised root stays first.
        /// </summary>
        private static int[][] Notes(Phrase phrase)
        {
            return phrase.Notes.Select(g => g.Select(n => n.NoteName.GetMIDIValue()).ToArray()).ToArray();
        }

        /// <summary>
        /// Takes each group's length from its first note, so every group needs at least one note
        /// and all notes in a group must share one length.
        /// </summary>
        private static int[] Lengths(Phrase phrase)
        {
            return phrase.Notes.Select(g => g[0].GetDuration()).ToArray();
        }

        [Fact]
        public void EveryTriadIsFoundByKeyAndDegreeAndByNameWithItsEquivalents()
        {
            TriadManager manager = TriadManager.Instance;
            // Every one of the 182 triads must come back as the same instance from both lookups,
            // and its equivalents must hold no duplicates.
            Assert.Equal(182, manager.Triads.Count);
            foreach (Triad triad in manager.Triads)
            {
                Assert.Same(triad, manager.GetTriad(triad.Key, triad.Degree));
                Assert.Same(triad, manager.GetTriad(triad.TriadName));
                Assert.Equal(manager.GetEquivalents(triad).Distinct(), manager.GetEquivalents(triad));
            }

            Triad cMajor = manager.GetTriad(Enums.Keys.C, Enums.Degree.tonic);
            Assert.Equal("C\u266E Major I", cMajor.TriadName);
            Assert.Equal("A\u266E Minor iiº", manager.GetTriad(Enums.Keys.a, Enums.Degree.supertonic).TriadName);
            Triad[] expected = {
                manager.GetTriad(Enums.Keys.a, Enums.Degree.mediant), manager.GetTriad(Enums.Keys.F, Enums.Degree.dominant),
                manager.GetTriad(Enums.Keys.d, Enums.Degree.subtonic), manager.GetTriad(Enums.Keys.G, Enums.Degree.subdominant),
                manager.GetTriad(Enums.Keys.e, Enums.Degree.submediant), cMajor };
            Assert.Equal(expected, manager.GetEquivalents(cMajor));
            // Asking from A minor's mediant gives the same list in the same order, so the result
            // depends on the chord, not on which equivalent is passed.
            Assert.Equal(expected, manager.GetEquivalents(expected[0]));
            // A name that matches no triad throws rather than returning null.
            Assert.Throws<InvalidOperationException>(() => manager.GetTriad("H Major I"));
        }

        [Fact]
        public void WritersGiveTheNotesAndLengthsOfMajorAndMinorKeys()
        {
            Phrase phrase = new Phrase(0);
            phrase.WriteNote(Enums.Keys.C, Enums.Degree.dominant, 4, Enums.Duration.quarter);
            phrase.WriteThird(Enums.Keys.C, Enums.Degree.tonic, 4, Enums.Duration.half);
            phrase.WriteFifth(Enums.Keys.C, Enums.Degree.tonic, 4, Enums.Duration.eighth);
            // Inversion.first is root position here: {60, 64, 67}. Second moves the root up an
            // octave, {72, 64, 67}. Third moves the root and the third, {72, 76, 67}. The other
            // notes keep their place.
            phrase.WriteTriad(Enums.Keys.C, Enums.Degree.tonic, Enums.Inversion.first, 4, Enums.Duration.whole);
            phrase.WriteTriad(Enums.Keys.C, Enums.Degree.tonic, Enums.Inversion.second, 4, Enums.Duration.quarter);
            phrase.WriteTriad(Enums.Keys.C, Enums.Degree.tonic, Enums.Inversion.third, 4, Enums.Duration.quarter);
            // In A minor, octave 4 starts at A4 (69), so its mediant C lands above it at 72. Its
            // dominant triad is E–G–B (76, 79, 83), with G natural.
            phrase.WriteNote(Enums.Keys.a, Enums.Degree.mediant, 4, Enums.Duration.sixteenth);
            phrase.WriteThird(Enums.Keys.a, Enums.Degree.supertonic, 4, Enums.Duration.quarter);
            phrase.WriteTriad(Enums.Keys.a, Enums.Degree.dominant, Enums.Inversion.first, 4, Enums.Duration.quarter);
            phrase.WriteTriad(Enums.Keys.B_FLAT, Enums.Degree.tonic, Enums.Inversion.first, 3, Enums.Duration.quarter);
            // Above G9, the top of the keyboard, the scale goes on an octave lower.
            phrase.WriteTriad(Enums.Keys.E, Enums.Degree.subtonic, Enums.Inversion.first, 8, Enums.Duration.quarter);

            // E major's subtonic triad from octave 8 starts on D#9 (123) and F#9 (126). Its A
            // would be 129, past 127, so it drops an octave to 117.
            Assert.Equal(new[] {
                new[] { 67 }, new[] { 60, 64 }, new[] { 60, 67 }, new[] { 60, 64, 67 }, new[] { 72, 64, 67 }, new[] { 72, 76, 67 },
                new[] { 72 }, new[] { 71, 74 }, new[] { 76, 79, 83 }, new[] { 58, 62, 65 }, new[] { 123, 126, 117 } }, Notes(phrase));
            // Quarter is 24 ticks, half 48, eighth 12, whole 96 and sixteenth 6; each group takes
            // the length passed to its writer.
            Assert.Equal(new[] { 24, 48, 12, 96, 24, 24, 6, 24, 24, 24, 24 }, Lengths(phrase));
        }

        [Fact]
        public void ArpeggioSpreadsFourNotesOverItsLength()
        {
            Phrase phrase = new Phrase(0);
            // Each arpeggio gives four single-note groups, each a quarter of its length: whole
            // (96) gives 24 each, half 12, quarter 6. Passing true runs the notes downward (72,
            // 67, 64, 60).
            phrase.WriteArpeggio(Enums.Keys.C, Enums.Degree.tonic, 4, Enums.Duration.whole, false);
            phrase.WriteArpeggio(Enums.Keys.C, Enums.Degree.tonic, 4, Enums.Duration.half, true);
            phrase.WriteArpeggio(Enums.Keys.C, Enums.Degree.tonic, 4, Enums.Duration.quarter, false);

            Assert.Equal(new[] { 60, 64, 67, 72, 72, 67, 64, 60, 60, 64, 67, 72 }, Notes(phrase).Select(g => g.Single()));
            Assert.Equal(new[] { 24, 24, 24, 24, 12, 12, 12, 12, 6, 6, 6, 6 }, Lengths(phrase));
            Assert.Throws<ArgumentOutOfRangeException>(() =>
                phrase.WriteArpeggio(Enums.Keys.C, Enums.Degree.tonic, 4, Enums.Duration.eighth, false));
            Assert.Throws<ArgumentOutOfRangeException>(() =>
                phrase.WriteArpeggio(Enums.Keys.C, Enums.Degree.tonic, 9, Enums.Duration.whole, false));
        }

        [Fact]
        public void ExportWritesTheQueueAsAMidiFile()
        {
            Phrase first = new Phrase(0);
            first.WriteNote(Enums.Keys.C, Enums.Degree.tonic, 4, Enums.Duration.quarter);
            first.WriteThird(Enums.Keys.C, Enums.Degree.tonic, 4, Enums.Duration.half);
            // The same note written in Phrase(0) gives 67 in the writer test; here it is read back
            // as 69, two semitones higher.
            Phrase second = new Phrase(2);
            second.WriteNote(Enums.Keys.C, Enums.Degree.dominant, 4, Enums.Duration.whole);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mid");

            using (PhrasePlayer player = new PhrasePlayer())
            {
                player.Queue = new List<Phrase> { first, second };
                // Program 5 and 90 BPM. The file holds patch 4, so programs are counted from 1,
                // and a tempo of 60000000 / 90 = 666666 microseconds per quarter note.
                player.ExportMIDI(path, 5, 90);
            }

            // The file is read into memory before it is deleted, so the asserts below don't need
            // it on disk.
            MidiFile file = new MidiFile(path, false);
            File.Delete(path);
            List<MidiEvent> events = file.Events.SelectMany(t => t).ToList();
            Assert.Equal(24, file.DeltaTicksPerQuarterNote);
            Assert.Equal(60000000 / 90, events.OfType<TempoEvent>().Single().MicrosecondsPerQuarterNote);
            Assert.Equal(4, events.OfType<PatchChangeEvent>().Single().Patch);
            Func<MidiCommandCode, string[]> notes = code => events.OfType<NoteEvent>().Where(e => e.CommandCode == code)
                .Select(e => e.AbsoluteTime + ":" + e.NoteNumber).ToArray();
            // Phrases follow one another. The first ends at tick 72 (a 24-tick note, then a
            // 48-tick third), so the second's whole note runs from 72 to 168.
            Assert.Equal(new[] { "0:60", "24:60", "24:64", "72:69" }, notes(MidiCommandCode.NoteOn));
            Assert.Equal(new[] { "24:60", "72:60", "72:64", "168:69" }, notes(MidiCommandCode.NoteOff));
        }

        [Fact]
        public void PlaySendsTheQueueInTimeAndReportsEachPhraseAsItEnds()
        {
            Phrase first = new Phrase(0);
            first.WriteNote(Enums.Keys.C, Enums.Degree.tonic, 4, Enums.Duration.quarter);
            Phrase second = new Phrase(0);
            second.WriteTriad(Enums.Keys.C, Enums.Degree.dominant, Enums.Inversion.first, 4, Enums.Duration.quarter);
            List<string> reported = new List<string>();

            using (PhrasePlayer player = new PhrasePlayer())
            {
                player.Queue = new List<Phrase> { first, second };
                // The callback can come from the playback thread, so the list is locked. The
                // reports are sorted before comparing, so only which ones arrive is checked, not
                // their order.
                player.PlayingNextPhrase = (current, total) => { lock (reported) reported.Add(current + "/" + total); };
                Stopwatch clock = Stopwatch.StartNew();
                // At 300 BPM a quarter note is 200 ms, so the two one-quarter phrases need at
                // least 400 ms, the lower bound below.
                string output = Sandbox.Capture(() => player.Play(3, 300), () => !player.IsPlaying, 5000);

                Assert.InRange(clock.ElapsedMilliseconds, 400, 3000);
                // Program 3 is sent as 2. Note ends carry velocity 100 like the starts, and all
                // three NoteOns of the triad come before any of its NoteOffs.
                Assert.Equal(new[] {
                    "MIDI ProgramChange channel 0 program 2", "MIDI NoteOn channel 0 note 60 velocity 100",
                    "MIDI NoteOff channel 0 note 60 velocity 100", "MIDI NoteOn channel 0 note 67 velocity 100",
                    "MIDI NoteOn channel 0 note 71 velocity 100", "MIDI NoteOn channel 0 note 74 velocity 100",
                    "MIDI NoteOff channel 0 note 67 velocity 100", "MIDI NoteOff channel 0 note 71 velocity 100",
                    "MIDI NoteOff channel 0 note 74 velocity 100" },
                    output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
                Assert.Equal(new[] { "1/2", "2/2" }, reported.OrderBy(r => r));
            }
        }

        [Fact]
        public void StopEndsPlaybackEarly()
        {
            Phrase phrase = new Phrase(0);
            phrase.WriteNote(Enums.Keys.C, Enums.Degree.tonic, 4, Enums.Duration.whole);
            phrase.WriteNote(Enums.Keys.C, Enums.Degree.dominant, 4, Enums.Duration.whole);

            using (PhrasePlayer player = new PhrasePlayer())
            {
                player.Queue = new List<Phrase> { phrase };
                player.PlayingNextPhrase = (current, total) => { };
                // At 60 BPM a whole note lasts 4 s, so stopping after 300 ms comes while C4 still
                // sounds. No NoteOff follows, so stopping does not end sounding notes.
                string output = Sandbox.Capture(() => { player.Play(1, 60); System.Threading.Thread.Sleep(300); player.Stop(); },
                    () => false, 1000);

                Assert.Contains("NoteOn channel 0 note 60", output);
                Assert.DoesNotContain("NoteOff", output);
            }
        }

        [Fact]
        public void ProgramAndTempoOutsideTheirRangesAreRefused()
        {
            using (PhrasePlayer player = new PhrasePlayer())
            {
                Phrase phrase = new Phrase(0);
                phrase.WriteNote(Enums.Keys.C, Enums.Degree.tonic, 4, Enums.Duration.quarter);
                player.Queue = new List<Phrase> { phrase };
                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mid");

                // Each out-of-range program or tempo throws before any file is written, which the
                // last assert checks.
                Assert.Throws<ArgumentOutOfRangeException>(() => player.ExportMIDI(path, Constants.MIN_PROGRAM - 1, 120));
                Assert.Throws<ArgumentOutOfRangeException>(() => player.ExportMIDI(path, Constants.MAX_PROGRAM + 1, 120));
                Assert.Throws<ArgumentOutOfRangeException>(() => player.Play(1, Constants.MIN_BPM - 1));
                Assert.Throws<ArgumentOutOfRangeException>(() => player.Play(1, Constants.MAX_BPM + 1));
                Assert.False(File.Exists(path));
            }
        }
    }
}
