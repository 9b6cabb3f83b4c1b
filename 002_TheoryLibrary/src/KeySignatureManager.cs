using System;
using System.Collections.Generic;

namespace TheoryLibrary
{
    /// <summary>
    /// A singleton class that initializes and manages key signatures.
    /// </summary>
    internal class KeySignatureManager
    {
        #region Member Variables

        /// <summary>
        /// The singleton instance of this manager.
        /// </summary>
        private static KeySignatureManager instance_ = null;

        /// <summary>
        /// Contains the signatures available to this instance.
        /// </summary>
        private Dictionary<Enums.Keys, KeySignature> signatures_ = null;

        #endregion

        #region Constructors/Destructors (instance)

        /// <summary>
        /// Created on first use with no locking, so two threads reaching this together could each
        /// build an instance.
        /// </summary>
        public static KeySignatureManager Instance
        {
            get
            {
                if (instance_ == null)
                    instance_ = new KeySignatureManager();

                return instance_;
            }
        }

        public KeySignature GetSignature(Enums.Keys key)
        {
            // Every Keys value is added at construction, so lookup succeeds for any defined key; a
            // value cast from an undefined number throws KeyNotFoundException.
            return signatures_[key];
        }

        /// <summary>
        /// Instantiates a new KeySignatureManager instance.
        /// </summary>
        private KeySignatureManager()
        {
            InitializeSignatures();
        }        

        #endregion

        #region Methods (instance, private)

        /// <summary>
        /// Initializes the signatures for major and minor keys.
        /// </summary>
        private void InitializeSignatures()
        {
            signatures_ = new Dictionary<Enums.Keys, KeySignature>();

            // dynamically reflect over all values of the Keys enumeration and add them
            // to the dictionary of valid signatures.

            string[] keyNames = Enum.GetNames(typeof(Enums.Keys));

            // A Keys member sharing its numeric value with another would parse to the same key and
            // make Add throw on the duplicate.
            foreach(string keyName in keyNames)
            {
                Enums.Keys key = (Enums.Keys)Enum.Parse(typeof(Enums.Keys), keyName);
                KeySignature signature = new KeySignature(key);
                signatures_.Add(key, signature);
            }            
        }

        #endregion
    }
}
