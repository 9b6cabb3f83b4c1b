// Stand-in for the Sanford MIDI toolkit (Sanford.Multimedia.Midi), which no registry here serves:
// a track keeps its messages in tick order.
using System.Collections.Generic;

namespace Sanford.Multimedia.Midi
{
    public sealed class Track
    {
        private readonly List<MidiEvent> events_ = new List<MidiEvent>();

        /// <summary>
        /// Inserts a message at a tick, after the messages already at that tick.
        /// </summary>
        public void Insert(int position, IMidiMessage message)
        {
            int index = events_.FindLastIndex(e => e.AbsoluteTicks <= position) + 1;
            events_.Insert(index, new MidiEvent(position, message));
        }

        internal IList<MidiEvent> Events
        {
            get { return events_; }
        }
    }

    /// <summary>A message at its tick.</summary>
    internal sealed class MidiEvent
    {
        public MidiEvent(int absoluteTicks, IMidiMessage message)
        {
            AbsoluteTicks = absoluteTicks;
            Message = message;
        }

        public int AbsoluteTicks { get; private set; }

        public IMidiMessage Message { get; private set; }
    }
}
