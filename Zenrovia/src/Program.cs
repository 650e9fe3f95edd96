/*
 * Plays notes on a MIDI output device that is opened as device 0 before the main form runs and
 * disposed after it closes. PlayNote and StopNote pick a channel from each note's SemiTone, so a
 * note must be stopped with the same SemiTone it was played with.
 */
using System;
using SelnoVia.Music.Song;
using SelnoVia.Music.Midi;
using SelnoVia.Music.Midi.IO;
using SelnoVia.Music.Midi.Messages;
using SelnoVia.Music.Midi.Messages.Channel;



namespace Zenrovia
{
    static class Program
    {

        public static Song ProgramSong;

        public static SelnoVia.Music.Midi.IO.MidiOutputDevice MidiOutDevice;
        public static SelnoVia.Music.FluidSynth fsynth;

        /// <summary>
        /// Точка входа главного приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            // default the midi device to the first one
            MidiOutDevice = new SelnoVia.Music.Midi.IO.MidiOutputDevice(0);
     

            System.Windows.Forms.Application.Run(new MainForm());
            // Runs only after Run returns, once the main form has closed.
            MidiOutDevice.Dispose();
        }

        public static void PlayNote(MidiNote nd)
        {
            // Pitch bend affects a whole channel, so notes with a SemiTone other than 64 go to
            // channel 1 and leave channel 0 unbent.
            int chan = 0;
  
            if (nd.SemiTone != 64)
                chan = 1;
                                    
            NoteOn m = new NoteOn();
            m.Channel = chan;
            m.NoteNumber = (byte)nd.NoteNumber;
            m.Velocity = 127;
            Program.MidiOutDevice.Send(m.Status, m.NoteNumber, m.Velocity);                    


            PitchBend pb = new PitchBend();
            pb.Channel = chan;
            pb.LSB = 0;
            // MSB 64 with LSB 0 is the centre value 8192, meaning no bend.
            pb.MSB = (byte)nd.SemiTone;
            Program.MidiOutDevice.Send(pb[0], pb[1], pb[2]);
            
            
        }

        public static void StopNote(MidiNote nd)
        {
            // Must match PlayNote's channel choice, or the NoteOff misses the sounding note.
            int chan = 0;
            if (nd.SemiTone != 64)
                chan = 1;
                            
            NoteOff m = new NoteOff();
            m.Channel = chan;
            m.NoteNumber = (byte)nd.NoteNumber;
            m.Velocity = 127;
            Program.MidiOutDevice.Send(m.Status, m.NoteNumber, m.Velocity);                    
        }


    }
}
