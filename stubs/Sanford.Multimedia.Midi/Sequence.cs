// Stand-in for the Sanford MIDI toolkit (Sanford.Multimedia.Midi), which no registry here serves:
// a sequence of tracks that saves itself as a Standard MIDI File through NAudio.Midi.
using System;
using System.Collections.Generic;
using NAudio.Midi;

namespace Sanford.Multimedia.Midi
{
    public sealed class Sequence : IDisposable
    {
        private readonly List<Track> tracks_ = new List<Track>();

        /// <summary>
        /// Creates an empty sequence.
        /// </summary>
        /// <param name="division">Ticks per quarter note.</param>
        public Sequence(int division)
        {
            Division = division;
        }

        public int Division { get; private set; }

        internal IList<Track> Tracks
        {
            get { return tracks_; }
        }

        public void Add(Track track)
        {
            tracks_.Add(track);
        }

        /// <summary>
        /// Writes the tracks as a type 1 Standard MIDI File.
        /// </summary>
        public void Save(string fileName)
        {
            MidiEventCollection collection = new MidiEventCollection(1, Division);
            for (int t = 0; t < tracks_.Count; t++)
            {
                collection.AddTrack();
                foreach (MidiEvent e in tracks_[t].Events)
                {
                    NAudio.Midi.MidiEvent written;
                    ChannelMessage channelMessage = e.Message as ChannelMessage;
                    if (channelMessage != null)
                    {
                        written = NAudio.Midi.MidiEvent.FromRawMessage(channelMessage.Packed);
                        written.AbsoluteTime = e.AbsoluteTicks;
                    }
                    else
                    {
                        written = new TempoEvent(((MetaMessage)e.Message).Tempo, e.AbsoluteTicks);
                    }
                    collection.AddEvent(written, t);
                }
            }
            collection.PrepareForExport();
            MidiFile.Export(fileName, collection);
        }

        public void Dispose()
        {
        }
    }
}
