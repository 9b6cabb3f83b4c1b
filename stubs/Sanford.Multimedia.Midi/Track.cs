// Stand-in for the Sanford MIDI toolkit (Sanford.Multimedia.Midi), which no registry here serves:
// a track keeps its messages in tick order, with the notes that start at a tick last in it.
using System.Collections.Generic;

namespace Sanford.Multimedia.Midi
{
    public sealed class Track
    {
        private readonly List<MidiEvent> events_ = new List<MidiEvent>();

        /// <summary>
        /// Inserts a message at a tick: a NoteOn after the messages already at that tick, any other
        /// message before the NoteOns there, so that note ends, program changes and tempo come first.
        /// </summary>
        public void Insert(int position, IMidiMessage message)
        {
            int index = events_.FindLastIndex(e => e.AbsoluteTicks < position
                || (e.AbsoluteTicks == position && (IsNoteOn(message) || !IsNoteOn(e.Message)))) + 1;
            events_.Insert(index, new MidiEvent(position, message));
        }

        private static bool IsNoteOn(IMidiMessage message)
        {
            ChannelMessage channelMessage = message as ChannelMessage;
            return channelMessage != null && channelMessage.Command == ChannelCommand.NoteOn;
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
