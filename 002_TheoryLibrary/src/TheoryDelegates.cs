using TheoryLibrary.MTKWrapper;

namespace TheoryLibrary
{
    /// <summary>
    /// Holds the delegates and types of delegates used by events in the Theory Library.
    /// </summary>
    public static class TheoryDelegates
    {
        /// <summary>
        /// The form for a <code>Voice</code> <code>Phrase</code> change notification.
        /// </summary>
        /// <param name="phrase">The new value</param>
        public delegate void VoidPhraseDelegate(Phrase phrase);

        /// <summary>
        /// The generic form of a method meant to be used for changing a <code>Plugin</code> <code>Slot</code>. 
        /// </summary>
        public delegate void VoidEmptyDelegate();
    }
}
