/*
 * Drives the shared main window the way a user would, by invoking its private mouse, key and menu
 * handlers through Sandbox reflection and then checking rows, controllers and the shared
 * MainViewHelper state. Every test starts with NewProject, because the window is one instance that
 * all tests share. The tests cover segment editing (adding, copying, pasting, cutting, locking and
 * removing rows), rhythm and note randomizing, playback captured from console output, MIDI export
 * read back with NAudio, and a saved project reopened from disk.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using NAudio.Midi;
using SYRANO.Controls;
using SYRANO.Objects;
using SYRANO.Views;
using TheoryLibrary;
using TheoryLibrary.MTKWrapper;
using Xunit;

namespace SYRANO.Tests
{
    public class MainViewTests
    {
        /// <summary>
        /// The same MainView instance for every test, since Sandbox.Window returns
        /// MainView.Instance and only shows it the first time it is used.
        /// </summary>
        private readonly MainView view_ = Sandbox.Window;

        /// <summary>
        /// Reads the private generator_ of the row's controller, so two rows can be compared by
        /// their duration sequences and not by phrase identity.
        /// </summary>
        private static TheoryLibrary.Enums.Duration[] Rhythm(SegmentRow row)
        {
            return Sandbox.Field<PhraseGenerator>(row.Controller, "generator_").Durations;
        }

        /// <summary>
        /// Calls the row's private click handler with a single left click at (1, 1), the same path
        /// a mouse selection takes.
        /// </summary>
        private static void Click(SegmentRow row)
        {
            Sandbox.Call(row, "tableLayoutMain_MouseClick", row, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        /// <summary>
        /// Presses keys on the row's key listener, which holds the focus of a selected row.
        /// </summary>
        private static void Press(SegmentRow row, Keys keys)
        {
            Sandbox.Call(Sandbox.Field<MyText>(row, "textKeyListener"), "OnKeyDown", new KeyEventArgs(keys));
            Sandbox.Pump();
        }

        /// <summary>
        /// PerformClick runs the item's handler, and Pump then lets the window process any queued
        /// work, such as a new row's Load, before the test asserts.
        /// </summary>
        private static void Menu(SegmentRow row, string item)
        {
            Sandbox.Field<ToolStripMenuItem>(row, item).PerformClick();
            Sandbox.Pump();
        }

        /// <summary>
        /// The handler name is built as button + "_MouseUp", so the string passed must be the field
        /// name of the image button.
        /// </summary>
        private static void Button(SegmentRow row, string button)
        {
            Sandbox.Call(row, button + "_MouseUp", row, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        [Fact]
        public void StartMakesTheDefaultPoolOfEveryTriadAndOneRow()
        {
            // RowsAtStart is recorded when the window is first shown, before any test has called
            // NewProject.
            Assert.Equal(1, Sandbox.RowsAtStart);
            Assert.Equal(AppConstants.PROJECT_TITLE, view_.Text);
            TriadPool pool = PoolManager.Instance.GetPool(PoolManager.DEFAULT_POOL_NAME);
            Assert.True(TriadManager.Instance.Triads.All(t => pool.ContainsEquivalent(t.Key, t.Degree)));
            // Equivalent triads are stored once, so the default pool covers every triad through
            // ContainsEquivalent while holding fewer of them than TriadManager lists.
            Assert.True(pool.GetTriads().Length < TriadManager.Instance.Triads.Count);
            Assert.Equal(PoolManager.DEFAULT_POOL_NAME, view_.Segments[0].Controller.PoolName);
        }

        [Fact]
        public void SegmentsAreAddedSelectedCopiedPastedCutLockedAndRemoved()
        {
            view_.NewProject();
            SegmentRow first = view_.Segments.Single();
            first.Controller.InitializePhrase(false);
            view_.AddSegment();
            Assert.Equal(2, view_.Segments.Length);

            Click(first);
            Assert.True(first.IsSelected);
            Assert.True(Sandbox.Field<MyText>(first, "textKeyListener").Focused);
            Assert.Same(Sandbox.Field<ContextMenuStrip>(first, "SegmentMenu"), first.ContextMenuStrip);
            Assert.False(view_.Segments[1].IsSelected);
            // Setting beats to 5 on the selected row, then adding a row, checks that the new row
            // copies the selected row's beat count.
            first.Controller.SetBeats(5);
            view_.AddSegment();
            Assert.Equal(5, view_.Segments[2].Controller.Beats);

            Press(first, Keys.Control | Keys.C);
            Assert.Same(first.Controller, MainViewHelper.Instance.CopiedController);
            first.Controller.Color = Color.Tomato;
            // Pasting after the colour change still gives Tomato, so paste reads the copied
            // controller as it is now and not as it was at copy time.
            Press(first, Keys.Control | Keys.V);
            // The pasted row is inserted right after the selected first row, at index 1, and the
            // row count goes from 3 to 4.
            SegmentRow pasted = view_.Segments[1];
            Assert.Equal(4, view_.Segments.Length);
            Assert.Equal(Color.Tomato, pasted.Controller.Color);
            Assert.Equal(Rhythm(first), Rhythm(pasted));

            // Cutting removes the row from Segments and keeps its controller as the copied one, so
            // the count drops to 3.
            Press(pasted, Keys.Control | Keys.X);
            Assert.DoesNotContain(pasted, view_.Segments);
            Assert.Same(pasted.Controller, MainViewHelper.Instance.CopiedController);
            // Pasting notes onto first adds a row again, which brings the count back to 4.
            Menu(view_.Segments[2], "copyNotesItem");
            Menu(first, "pasteNotesItem");
            Assert.Equal(4, view_.Segments.Length);

            Button(first, "imageButtonLock");
            Assert.True(first.Controller.Locked);
            Assert.False(Sandbox.Field<MyNumeric>(first, "numericBeats").Enabled);
            // RemoveSegment takes the row that is still selected, first, even though it is locked,
            // and leaves three rows.
            view_.RemoveSegment();
            Assert.DoesNotContain(first, view_.Segments);
            Assert.Equal(3, view_.Segments.Length);
        }

        [Fact]
        public void PasteRhythmGivesARowTheCopiedRhythmAndBeats()
        {
            view_.NewProject();
            SegmentRow template = view_.Segments.Single();
            template.Controller.SetBeats(3);
            template.Controller.InitializePhrase(false);
            view_.AddSegment();
            SegmentRow row = view_.Segments[1];
            // A row added while nothing is selected starts at 8 beats, not at the template's 3.
            Assert.Equal(8, row.Controller.Beats);

            Menu(template, "copyRhythmItem");
            Menu(row, "pasteRhythmItem");

            Assert.Equal(3, row.Controller.Beats);
            // The paste updates the controller and also the row's beat spinner.
            Assert.Equal(3, Sandbox.Field<MyNumeric>(row, "numericBeats").Value);
            Assert.Equal(Rhythm(template), Rhythm(row));
            Button(row, "imageButtonRandomize");
            // A new random phrase still fills the pasted 3 beats: 3 × 24 = 72 ticks.
            Assert.Equal(3 * 24, Sandbox.Ticks(row.Controller.SegmentPhrase));
        }

        [Fact]
        public void RandomizeRenewsThePhraseAndRandomizeNotesKeepsItsRhythm()
        {
            view_.NewProject();
            SegmentRow row = view_.Segments.Single();
            row.Controller.SetBeats(16);
            Button(row, "imageButtonRandomize");
            Phrase before = row.Controller.SegmentPhrase;
            TheoryLibrary.Enums.Duration[] rhythm = Rhythm(row);

            Button(row, "imageButtonRandomizeNotes");
            // Randomizing only the notes builds a new Phrase object but keeps the generator's
            // durations.
            Assert.NotSame(before, row.Controller.SegmentPhrase);
            Assert.Equal(rhythm, Rhythm(row));

            Button(row, "imageButtonRandomize");
            Assert.NotEqual(rhythm, Rhythm(row));
            // 16 beats at 24 ticks each must give 384 ticks after a full randomize.
            Assert.Equal(16 * 24, Sandbox.Ticks(row.Controller.SegmentPhrase));
        }

        [Fact]
        public void PlayingSendsTheSegmentsNotesAtTheTempoAndInstrumentChosen()
        {
            view_.NewProject();
            view_.AddSegment();
            SegmentRow[] rows = view_.Segments;
            foreach (SegmentRow row in rows) row.Controller.SetBeats(1);
            Sandbox.Field<MyNumeric>(view_, "numericTempo").Value = 300;
            Sandbox.Field<MyNumeric>(view_, "numericProgram").Value = 10;
            PhrasePlayer player = MainViewHelper.Instance.Player;

            // Each capture waits up to 3 s until the player stops. The stopped capture has no end
            // condition, so it waits its full 300 ms plus Capture's trailing 200 ms.
            string one = Sandbox.Capture(() => Button(rows[1], "imageButtonPlay"), () => !player.IsPlaying, 3000);
            string all = Sandbox.Capture(() => view_.PlaySegments(view_.Segments), () => !player.IsPlaying, 3000);
            string stopped = Sandbox.Capture(() => { view_.PlaySegments(view_.Segments); view_.StopPlayback(); }, () => false, 300);

            int notes = rows[1].Controller.SegmentPhrase.Notes.Sum(g => g.Length);
            // The spinner value 10 is sent as program 9 in the printed ProgramChange.
            Assert.Contains("ProgramChange channel 0 program 9", one);
            // Each note in every group prints one NoteOn, so the count for one row equals the
            // total group lengths, and for both rows it equals their sum.
            Assert.Equal(notes, one.Split('\n').Count(l => l.Contains("NoteOn")));
            Assert.Equal(notes + rows[0].Controller.SegmentPhrase.Notes.Sum(g => g.Length),
                all.Split('\n').Count(l => l.Contains("NoteOn")));
            Assert.DoesNotContain("NoteOff", stopped);
            Assert.Equal(300, MainViewHelper.Instance.BPM);
        }

        [Fact]
        public void ExportWritesEverySegmentToAMidiFile()
        {
            view_.NewProject();
            view_.AddSegment();
            Sandbox.Field<MyNumeric>(view_, "numericTempo").Value = 150;
            string path = Path.Combine(Sandbox.Folder, "export.mid");

            view_.ExportMIDI(path);

            MidiFile file = new MidiFile(path, false);
            Phrase[] phrases = view_.Segments.Select(r => r.Controller.SegmentPhrase).ToArray();
            // At 150 bpm the single tempo event holds 60,000,000 / 150 = 400,000 microseconds per
            // quarter note.
            Assert.Equal(60000000 / 150, file.Events.SelectMany(t => t).OfType<TempoEvent>().Single().MicrosecondsPerQuarterNote);
            Assert.Equal(phrases.Sum(p => p.Notes.Sum(g => g.Length)),
                file.Events.SelectMany(t => t).OfType<NoteOnEvent>().Count());
            // The last note event ends at the summed tick length of all phrases, which shows the
            // segments are written one after another.
            Assert.Equal(phrases.Sum(Sandbox.Ticks), file.Events.SelectMany(t => t).OfType<NoteEvent>().Max(e => e.AbsoluteTime));
        }

        [Fact]
        public void ASavedProjectOpensAgainWithItsSegmentsTempoAndProgram()
        {
            view_.NewProject();
            view_.AddSegment();
            SegmentController saved = view_.Segments[1].Controller;
            saved.SetBeats(6);
            saved.SetTranspose(-3);
            saved.SetPolyphony(2, false);
            saved.InitializePhrase(false);
            // The colour is set through the row's picker handler, so the row's BackColor is
            // updated along with the controller.
            Sandbox.Call(view_.Segments[1], "kryptonColorButton1_SelectedColorChanged", null, new ColorEventArgs(Color.Khaki));
            Sandbox.Field<MyNumeric>(view_, "numericTempo").Value = 77;
            Sandbox.Field<MyNumeric>(view_, "numericProgram").Value = 12;
            string path = Path.Combine(Sandbox.Folder, "project.rnd");

            view_.SaveProject(path);
            view_.NewProject();
            // Tempo is set to 120 before opening, so a 77 read afterwards must come from the file.
            Sandbox.Field<MyNumeric>(view_, "numericTempo").Value = 120;
            view_.OpenProject(path);
            Sandbox.Pump();

            Assert.Equal(2, view_.Segments.Length);
            SegmentRow row = view_.Segments[1];
            SegmentController opened = row.Controller;
            // Beats, transpose and polyphony are compared as decimals, hence 6m, -3m and 2m.
            Assert.Equal(new object[] { 6m, -3m, 2m, false, Color.Khaki, PoolManager.DEFAULT_POOL_NAME },
                new object[] { opened.Beats, opened.Transpose, opened.Polyphony, opened.RandomPolyphony, opened.Color, opened.PoolName });
            Assert.Equal(Color.Khaki, row.BackColor);
            Assert.Equal(Sandbox.Field<PhraseGenerator>(saved, "generator_").Durations, Rhythm(row));
            Assert.Equal(77, Sandbox.Field<MyNumeric>(view_, "numericTempo").Value);
            Assert.Equal(new[] { 77, 12 }, new[] { MainViewHelper.Instance.BPM, MainViewHelper.Instance.Program });

            // A file that holds anything but a project's types is refused.
            string other = Path.Combine(Sandbox.Folder, "other.rnd");
            // The file is a valid BinaryFormatter stream holding an ArrayList, so the refusal
            // comes from the project loader rejecting the type, not from corrupt bytes.
            using (Stream stream = File.Create(other))
                new BinaryFormatter().Serialize(stream, new System.Collections.ArrayList());
            Assert.Throws<SerializationException>(() => RandomizerProject.LoadFromFile(other));
        }
    }
}
