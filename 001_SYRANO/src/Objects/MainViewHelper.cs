using System;
using System.Collections.Generic;
using System.IO;

using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using System.Xml.Serialization;
using TheoryLibrary;
using static TheoryLibrary.Enums;
using TheoryLibrary.MTKWrapper;

using SYRANO.Configuration;
using ComponentFactory.Krypton.Toolkit;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace SYRANO.Objects
{
    /// <summary>
    /// Contains helper functions and object references for MainView.
    /// Since this class is a singleton, it can be used to share information
    /// between different segments.
    /// </summary>
    internal sealed class MainViewHelper : IDisposable
    {
        private const Duration triadThreshold = Duration.half;
        private const Duration doubleThreshold = Duration.quarter;
        private const double arpeggioProbability_ = 0.20; // probability that a chord will be arpeggiated

        PhrasePlayer player_ = null;
        List<Phrase> queue_ = null;

        public static MainViewHelper Instance
        {
            get
            {
                if (instance_ == null)
                    instance_ = new MainViewHelper();
                return instance_;
            }
        }

        private MainViewHelper()
        {
            BPM_ = AppConstants.BPM_DEFAULT;
            program_ = AppConstants.PROGRAM_DEFAULT;

            queue_ = new List<Phrase>();
            player_ = new PhrasePlayer();
        }
        public int BPM
        {
            get
            {
                return BPM_;
            }
            set
            {
                BPM_ = value;
            }
        }
        public int Program
        {
            get
            {
                return program_;
            }
            set
            {
                program_ = value;
            }
        }
        private int program_;
        private int BPM_;

        /// <summary>
        /// Uses the SegmentControllers selected on MainView to export a 
        /// sequence as a .mid file.
        /// </summary>
        /// <param name="filePath">The path to save the file.</param>
        /// <param name="segments">The segments to export.</param>
        public void ExportSegments(string filePath, SegmentController[] segments)
        {
            InitializeQueue(segments);

            // give the player the queue
            player_.Queue = queue_;

            // export the midi file
            player_.ExportMIDI(filePath, program_, BPM_);
        }

        /// <summary>
        /// The segment last copied or cut, which a paste starts from.
        /// </summary>
        public SegmentController CopiedController
        {
            get { return copiedController_; }
            set { copiedController_ = value; }
        }
        private SegmentController copiedController_ = null;

        public PhrasePlayer Player
        {
            get
            {
                return player_;
            }
        }
        /// <summary>
        /// Plays back the given SegmentControllers.
        /// </summary>
        public void PlaySegments(SegmentController[] segments)
        {
            InitializeQueue(segments);
            try
            {
                player_.Queue = queue_;
                player_.Play(program_, BPM_);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error encountered while trying to play the "
                    + "segments: '" + ex.Message + "'",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        public void StopPlayback()
        {
            player_.Stop();
        }

        /// <summary>
        /// Saves the project to the specified file.
        /// </summary>
        public bool SaveProject(string filePath, SegmentController[] controllerCollection)
        {
            // serialize SegmentController objects.
            if (controllerCollection.Length > 0)
            {
                RandomizerProject randomProject = new RandomizerProject();
                randomProject.Controllers = controllerCollection;
                randomProject.Program = program_;
                randomProject.BPM = BPM_;

                using (Stream fStream = File.Open(filePath, FileMode.Create))
                {
                    BinaryFormatter bFormat = new BinaryFormatter();
                    bFormat.Serialize(fStream, randomProject);
                }
            }

            return controllerCollection.Length > 0 && File.Exists(filePath);
        }

        /// <summary>
        /// Loads the project and replaces the existing SegmentControllers,
        /// then returns a new SegmentController[].
        /// </summary>
        public SegmentController[] LoadProject(string filePath)
        {
            SegmentController[] returnSegments = null;
            try
            {
                RandomizerProject randomProject =
                    RandomizerProject.LoadFromFile(filePath);

                // load the metadata
                program_ = randomProject.Program;
                BPM = randomProject.BPM;

                // load the segments
                returnSegments = randomProject.Controllers;
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error encountered while trying to open the "
                    + "project: '" + ex.Message + "'",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return returnSegments;
        }

        /// <summary>
        /// SegmentController[] -> Queue
        /// </summary>
        /// <param name="controllers"></param>
        private void InitializeQueue(SegmentController[] controllers)
        {
            queue_.Clear();
            // place each controller's Phrase into queue_
            foreach (SegmentController c in controllers)
            {
                if (c.SegmentPhrase == null)
                    c.InitializePhrase(false);
                queue_.Add(c.SegmentPhrase);
            }
        }

        /// <summary>
        /// Clears the PlaybackDevice.
        /// </summary>
        public void Dispose()
        {
            if (player_ != null)
                player_.Dispose();
        }

        static MainViewHelper instance_ = null;
    }

    /// <summary>
    /// SegmentControllers are all the data that is necessary to re-create
    /// a SegmentController.
    /// </summary>
    [Serializable]
    internal sealed class RandomizerProject : ISerializable
    {
        SegmentController[] controllers_ = null;
        private int program_;
        private int BPM_;

        /// <summary>
        /// Deserializes sequence info back into a working SegmentController.
        /// </summary>
        public static RandomizerProject LoadFromFile(string filePath)
        {
            RandomizerProject returnProject = null;
            BinaryFormatter bFormat = new BinaryFormatter();

            // some legacy info got placed in assembly info, this binder
            // will strip that away
            bFormat.AssemblyFormat = FormatterAssemblyStyle.Simple;
            bFormat.Binder = new LegacyDeserializationBinder();

            using (Stream fStream = File.Open(filePath, FileMode.Open))
            {
                returnProject = (RandomizerProject)bFormat.Deserialize(fStream);
            }
            return returnProject;
        }

        public RandomizerProject()
           : base()
        {
        }

        /// <summary>
        /// Deserializes a collection of SegmentControllers.
        /// </summary>
        public RandomizerProject(SerializationInfo info, StreamingContext ctxt)
        {
            controllers_ = (SegmentController[])info.GetValue("Controllers",
                typeof(SegmentController[]));
            program_ = (int)info.GetValue("Program", typeof(int));
            BPM_ = (int)info.GetValue("BPM", typeof(int));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Controllers", controllers_);
            info.AddValue("Program", program_);
            info.AddValue("BPM", BPM_);
        }
        public SegmentController[] Controllers
        {
            get
            {
                return controllers_;
            }
            set
            {
                controllers_ = value;
            }
        }
        public int Program
        {
            get
            {
                return program_;
            }
            set
            {
                program_ = value;
            }
        }
        public int BPM
        {
            get
            {
                return BPM_;
            }
            set
            {
                BPM_ = value;
            }
        }
    }
}
