/*
 * Plays or exports a queue of phrases as MIDI through the Sanford MIDI toolkit. GetTrack flattens
 * the queue into one track and records, per phrase, how many note-on and note-off messages it
 * added; Play hands that track to the sequencer. As the sequencer plays, each message is forwarded
 * to the output device and counted, and when a phrase's count is reached the PlayingNextPhrase
 * callback receives the new phrase index and the total.
 */
namespace TheoryLibrary.MTKWrapper
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Sanford.Multimedia.Midi;

    public class PhrasePlayer : IDisposable
    {
        private delegate void CountMessageAsyncDelegate(ChannelMessageEventArgs message);
		public delegate void PlayDelegate(int currentPhrase, int totalPhrases);
        private const int channel_ = 0;

        private CountMessageAsyncDelegate asyncCount_;
		private PlayDelegate playingNextPhrase_;
        private bool isPlaying_ = false;
        private int currentPhrase_ = 0;
        private int noteMessagesSent_ = 0;
        private const int MICROSECONDS_PER_MINUTE = 60000000;
        private const int MIDI_MAX = 127;
        private OutputDevice outDevice_ = null;
        private Sequencer sequencer_ = null;
        private List<int> queueMessageCounts_ = null; // parallel to queue
        private List<Phrase> queue_ = null;

        public PhrasePlayer()
        {
            // Fails early when there is no output device; otherwise device 0 is opened, the same
            // number as the channel constant.
            if (OutputDevice.DeviceCount == 0)
                throw new Exception("No MIDI output devices available.");

			asyncCount_ = new CountMessageAsyncDelegate(CountPhraseNoteMessages);
			outDevice_ = new OutputDevice(channel_);
            sequencer_ = new Sequencer();
            sequencer_.ChannelMessagePlayed += new EventHandler<ChannelMessageEventArgs>(ChannelMessagePlayed);
            sequencer_.PlayingCompleted += new EventHandler(PlayingCompleted);
            queueMessageCounts_ = new List<int>();
        }

        ~PhrasePlayer()
        {
            Cleanup();
        }   // ~PhrasePlayer

        public List<Phrase> Queue
        {
            get { return queue_; }
            set { queue_ = value; }
        }

        public PlayDelegate PlayingNextPhrase
        {
            set { playingNextPhrase_ = value; }
        }

        public bool IsPlaying
        {
            get { return isPlaying_; }
        }

        /// <summary>
        /// Stopping and rewinding first lets Play restart while a sequence is running. With no
        /// queue nothing is built, the sequencer stays stopped and IsPlaying keeps its old value;
        /// the phrase and message counters are reset only when a new track starts.
        /// </summary>
        public void Play(int program, int BPM)
        {
            if (sequencer_ != null)
            {
                sequencer_.Stop();
                sequencer_.Position = 0;
            }
            Track intro = GetTrack(program, BPM);
            if (intro != null)
            {
                Sequence midiSequence = new Sequence(Constants.PPQ);
                midiSequence.Add(intro);
                sequencer_.Sequence = midiSequence;
                currentPhrase_ = 0;
                noteMessagesSent_ = 0;
                sequencer_.Start();
                isPlaying_ = true;
            }
        }

        /// <summary>
        /// Builds the same track as Play and writes it to a file without touching the sequencer; it
        /// does nothing when the queue is null.
        /// </summary>
        public void ExportMIDI(string filePath, int program, int BPM)
        {
			Track intro = GetTrack(program, BPM);
			if (intro != null)
			{
				Sequence midiSequence = new Sequence(Constants.PPQ);
				midiSequence.Add(intro);
				midiSequence.Save(filePath);
			}
        }

        public void Stop()
        {
            sequencer_.Stop();
            isPlaying_ = false;
        }

        public void Dispose()
        {
            Cleanup();
        }

        private Track GetTrack(int program, int BPM)
        {
			if (queue_ == null) return null;
            // Program is 1-based here, matching General MIDI numbering; the message carries it
            // 0-based.
            if (program < Constants.MIN_PROGRAM || program > Constants.MAX_PROGRAM) throw new ArgumentOutOfRangeException("program out of range");
            if (BPM < Constants.MIN_BPM || BPM > Constants.MAX_BPM) throw new ArgumentOutOfRangeException("BPM out of range");
			Track intro = new Track();
			int messageTime = 0;
			queueMessageCounts_.Clear();
			for (int q=0; q<queue_.Count; q++)
            {
				Phrase phrase = queue_[q];
                queueMessageCounts_.Add(0);
				foreach(Note[] noteArr in phrase.Notes)
				{
					for(int n=0; n<noteArr.Length; n++)
					{
						int noteVal = noteArr[n].NoteName.GetMIDIValue();
                        // Transposition is applied only when the result stays within 0..127;
                        // otherwise the note keeps its own pitch, so MIDI 120 with a transpose of
                        // +12 stays 120.
                        if(noteVal + phrase.Transpose >= 0 && noteVal + phrase.Transpose <= MIDI_MAX)
                            noteVal += phrase.Transpose;
						ChannelMessage onNote = new ChannelMessage(ChannelCommand.NoteOn, channel_, noteVal, 100);
						intro.Insert(messageTime, onNote);
						queueMessageCounts_[q]++;
						ChannelMessage offNote = new ChannelMessage(ChannelCommand.NoteOff, channel_, noteVal, 100);
						intro.Insert(messageTime + noteArr[n].GetDuration(), offNote);
						queueMessageCounts_[q]++;
					}
					// Each chord advances time by its first note's duration, so longer notes in
					// the same chord overlap the next chord; an empty Note[] throws
					// IndexOutOfRangeException here.
					messageTime += noteArr[0].GetDuration();
				}
            }
			// Both setup messages go at tick 0 so they take effect before the first note.
			ChannelMessage progMsg = new ChannelMessage(ChannelCommand.ProgramChange, channel_, program - 1);
			intro.Insert(0, progMsg);
			TempoChangeBuilder builder = new TempoChangeBuilder();
			// MIDI tempo is in microseconds per quarter note: 120 BPM gives 60000000 / 120 =
			// 500000.
			builder.Tempo = MICROSECONDS_PER_MINUTE / BPM;
			builder.Build();
			intro.Insert(0, builder.Result);
			return intro;
        } // GetTrack

        private void ChannelMessagePlayed(object sender, ChannelMessageEventArgs e)
        {
            // The sequencer raises this event for each channel message, and forwarding it to
            // outDevice_ is what sounds the note.
            outDevice_.Send(e.Message);
            // Counting runs on a thread-pool thread, so counters and the phrase callback are
            // updated off the sequencer thread, one message at a time but not in strict order.
            asyncCount_.BeginInvoke(e, new AsyncCallback(CountPhraseNoteMessagesComplete), null);
        }   // ChannelMessagePlayed

        /// <summary>
        /// Synchronized locks on the instance, so only one pooled count runs at a time and the
        /// counters change together. A phrase ends after queueMessageCounts_[q] note messages,
        /// twice its note count; for example, a phrase of three single notes advances after the
        /// sixth message.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void CountPhraseNoteMessages(ChannelMessageEventArgs e)
        {
            if (e.Message.Command == ChannelCommand.NoteOn || e.Message.Command == ChannelCommand.NoteOff)
            {
                noteMessagesSent_++;
                if (queueMessageCounts_[currentPhrase_] == noteMessagesSent_)
                {
                    currentPhrase_++;
                    noteMessagesSent_ = 0;
                    // currentPhrase_ equals queue_.Count here once the last phrase has ended.
                    playingNextPhrase_(currentPhrase_, queue_.Count);
                }
            }
        }   // CountPhraseNoteMessages

		private void CountPhraseNoteMessagesComplete(IAsyncResult result)
		{
		}   // CountPhraseNoteMessagesComplete

        /// <summary>
        /// Raised by the sequencer at the end of the sequence; Stop clears the flag directly.
        /// </summary>
        private void PlayingCompleted(object sender, EventArgs e)
        {
            isPlaying_ = false;
        }   // PlayingCompleted
	
        /// <summary>
        /// Disposes the sequence before the sequencer that holds it, then the output device.
        /// </summary>
        private void Cleanup()
        {
            if (sequencer_ != null)
            {
                if (sequencer_.Sequence != null)
                    sequencer_.Sequence.Dispose();
                sequencer_.Dispose();
            }
            if(outDevice_ != null)
                outDevice_.Dispose();
        }   // Cleanup
    }
}
