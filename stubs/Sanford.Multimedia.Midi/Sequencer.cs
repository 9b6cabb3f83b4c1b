// Stand-in for the Sanford MIDI toolkit (Sanford.Multimedia.Midi), which no registry here serves:
// plays a sequence in time on its own thread, raising an event for each channel message.
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace Sanford.Multimedia.Midi
{
    public sealed class ChannelMessageEventArgs : EventArgs
    {
        public ChannelMessageEventArgs(ChannelMessage message)
        {
            Message = message;
        }

        public ChannelMessage Message { get; private set; }
    }

    public sealed class Sequencer : IDisposable
    {
        /// <summary>Microseconds per quarter note until a tempo message says otherwise (120 BPM).</summary>
        private const int DEFAULT_TEMPO = 500000;

        private readonly ManualResetEvent stopRequested_ = new ManualResetEvent(false);
        private Sequence sequence_;
        private Thread thread_;
        private int position_;

        public event EventHandler<ChannelMessageEventArgs> ChannelMessagePlayed;

        public event EventHandler PlayingCompleted;

        public Sequence Sequence
        {
            get { return sequence_; }
            set
            {
                Stop();
                sequence_ = value;
                position_ = 0;
            }
        }

        /// <summary>The tick that playback has reached, or starts from.</summary>
        public int Position
        {
            get { return position_; }
            set
            {
                Stop();
                position_ = value;
            }
        }

        /// <summary>
        /// Plays from Position as it stands. The toolkit's Start rewinds to tick 0 first, and its
        /// Continue is what resumes from Position.
        /// </summary>
        public void Start()
        {
            Stop();
            if (sequence_ == null) return;
            stopRequested_.Reset();
            thread_ = new Thread(Play);
            thread_.IsBackground = true;
            thread_.Start();
        }

        public void Stop()
        {
            stopRequested_.Set();
            if (thread_ != null && thread_ != Thread.CurrentThread) thread_.Join();
            thread_ = null;
        }

        public void Dispose()
        {
            Stop();
        }

        private void Play()
        {
            var events = sequence_.Tracks.SelectMany(t => t.Events)
                .Where(e => e.AbsoluteTicks >= position_)
                .OrderBy(e => e.AbsoluteTicks).ToList();
            int tempo = DEFAULT_TEMPO;
            int tick = position_;
            double due = 0; // microseconds from the start at which the next event is due
            Stopwatch clock = Stopwatch.StartNew();
            foreach (MidiEvent e in events)
            {
                due += (double)(e.AbsoluteTicks - tick) * tempo / sequence_.Division;
                tick = e.AbsoluteTicks;
                int wait = (int)((due - clock.Elapsed.TotalMilliseconds * 1000) / 1000);
                if (stopRequested_.WaitOne(Math.Max(wait, 0))) return;
                position_ = tick;

                ChannelMessage channelMessage = e.Message as ChannelMessage;
                if (channelMessage == null)
                    tempo = ((MetaMessage)e.Message).Tempo;
                else if (ChannelMessagePlayed != null)
                    ChannelMessagePlayed(this, new ChannelMessageEventArgs(channelMessage));
            }
            if (PlayingCompleted != null) PlayingCompleted(this, EventArgs.Empty);
        }
    }
}
