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
            if (message.Command == ChannelCommand.ProgramChange)
                Console.WriteLine("MIDI {0} channel {1} program {2}", message.Command, message.MidiChannel, message.Data1);
            else
                Console.WriteLine("MIDI {0} channel {1} note {2} velocity {3}", message.Command, message.MidiChannel,
                    message.Data1, message.Data2);
        }

        public void Dispose()
        {
        }
    }
}
