using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace TheoryLibrary
{
    /// <summary>
    /// An immutable class that represents a note's name, octave, and duration.
    /// </summary>
    [Serializable]
    internal sealed class Note : ISerializable
    {
        #region Member Variables

        /// <summary>
        /// The note's name.
        /// </summary>
        private NoteName noteName_ = null;

        /// <summary>
        /// The note's duration.
        /// </summary>
        private Enums.Duration noteDuration_ = Enums.Duration.quarter;

        #endregion

        #region Constructors

        /// <summary>
        /// Instantiates a new Note instance.
        /// </summary>
        /// <param name="noteName">The Note's chromatic name.</param>
        /// <param name="noteDuration">The note's duration length.</param>
        public Note(NoteName noteName, Enums.Duration noteDuration)
        {
            noteName_ = noteName;
            noteDuration_ = noteDuration;
        }

        #endregion

        #region Properties (Public)

        /// <summary>
        /// Returns the chromatic name of the note.
        /// </summary>
        public NoteName NoteName
        {
            get { return noteName_; }
        }

        /// <summary>
        /// Returns the note's duration.
        /// </summary>
        public Enums.Duration Duration
        {
            get { return noteDuration_; }
        }

        #endregion

        #region Methods (Public)

        /// <summary>
        /// Returns the enum's underlying number, so the result is only as meaningful as the values
        /// assigned in Enums.Duration.
        /// </summary>
        public int GetDuration()
        {
            return (int)noteDuration_;
        }

        #endregion

        #region Binary Serialization Operations

        /// <summary>
        /// Instantiates a new Note instance from a serialized Note instance.
        /// </summary>
        /// <param name="info">The SerializationInfo containing the serialized object.</param>
        /// <param name="ctxt">The StreamingContext within which serialization occurred.</param>
        public Note(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
        {
            // The keys "NoteName" and "NoteDuration" must match those written in GetObjectData, or
            // deserializing stored data will fail.
            noteName_ = (NoteName)info.GetValue("NoteName", typeof(NoteName));
            noteDuration_ = (Enums.Duration)info.GetValue("NoteDuration", typeof(Enums.Duration));
        }

        /// <summary>
        /// Fills the SerializationInfo with the data in this instance.
        /// </summary>
        /// <param name="info">The SerializationInfo containing the serialized object.</param>
        /// <param name="ctxt">The StreamingContext within which serialization occurred.</param>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // Renaming either key breaks reading of data already serialized with the old name.
            info.AddValue("NoteName", noteName_);
            info.AddValue("NoteDuration", noteDuration_);
        }

        #endregion
    }
}
