// Stand-in for the Sanford MIDI toolkit (Sanford.Multimedia.Midi), which no registry here serves:
// the channel and tempo messages that TheoryLibrary's PhrasePlayer builds.
using System;

namespace Sanford.Multimedia.Midi
{
    /// <summary>The status nibble of a channel message.</summary>
    public enum ChannelCommand
    {
        NoteOff = 0x80,
        NoteOn = 0x90,
        ProgramChange = 0xC0
    }

    /// <summary>A message that a track can hold.</summary>
    public interface IMidiMessage
    {
    }

    /// <summary>A channel voice message: a command on a channel with one or two data bytes.</summary>
    public sealed class ChannelMessage : IMidiMessage
    {
        public ChannelMessage(ChannelCommand command, int midiChannel, int data1)
            : this(command, midiChannel, data1, 0)
        {
        }

        public ChannelMessage(ChannelCommand command, int midiChannel, int data1, int data2)
        {
            Command = command;
            MidiChannel = midiChannel;
            Data1 = data1;
            Data2 = data2;
        }

        public ChannelCommand Command { get; private set; }

        public int MidiChannel { get; private set; }

        public int Data1 { get; private set; }

        public int Data2 { get; private set; }

        /// <summary>The message packed as status, data 1 and data 2 from the low byte up.</summary>
        internal int Packed
        {
            get { return (int)Command | MidiChannel | (Data1 << 8) | (Data2 << 16); }
        }
    }

    /// <summary>A meta message; the only kind built here is the tempo change.</summary>
    public sealed class MetaMessage : IMidiMessage
    {
        internal MetaMessage(int tempo)
        {
            Tempo = tempo;
        }

        /// <summary>Microseconds per quarter note.</summary>
        internal int Tempo { get; private set; }
    }

    /// <summary>Builds a tempo change meta message.</summary>
    public sealed class TempoChangeBuilder
    {
        /// <summary>Microseconds per quarter note.</summary>
        public int Tempo { get; set; }

        public MetaMessage Result { get; private set; }

        public void Build()
        {
            Result = new MetaMessage(Tempo);
        }
    }
}
