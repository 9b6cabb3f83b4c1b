// Stand-in for the Sanford MIDI toolkit's OutputDevice, which no registry here serves. The MIDI
// output device is not rebuilt: there is one device, and it prints each message it is sent.
using System;

namespace Sanford.Multimedia.Midi
{
    public sealed class OutputDevice : IDisposable
    {
        public OutputDevice(int deviceID)
        {
        }

        public static int DeviceCount
        {
            get { return 1; }
        }

        /// <summary>Prints the message as one line: command, channel, note or program, velocity.</summary>
        public void Send(ChannelMessage message)
        {
            Console.WriteLine("MIDI {0} channel {1} {2} {3} velocity {4}", message.Command, message.MidiChannel,
                message.Command == ChannelCommand.ProgramChange ? "program" : "note", message.Data1, message.Data2);
        }

        public void Dispose()
        {
        }
    }
}
