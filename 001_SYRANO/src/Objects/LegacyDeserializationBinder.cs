using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using TheoryLibrary;

namespace SYRANO.Objects
{
    /// <summary>
    /// This deserialize binder is needed to support loading pool files that were saved with
    /// an older version of the assembly that contains the code for the serialized PhraseGenerator object.
    /// It binds only the types that project and pool files hold, and refuses any other.
    /// </summary>
    public class LegacyDeserializationBinder : SerializationBinder
    {
        private const string NAME_FORMAT = "{0}, {1}";        

        /// <summary>
        /// Every type in a saved object graph must be listed here, or loading fails.
        /// </summary>
        private static readonly Type[] FILE_TYPES = { typeof(RandomizerProject), typeof(SegmentController),
            typeof(PhraseGenerator), typeof(ChordType), typeof(TriadPool), typeof(Enums.Duration),
            typeof(Enums.Inversion), typeof(Color), typeof(List<string>) };

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = null;

            try
            {
                // The current assembly name is tried first, so types saved under an older assembly
                // name bind to today's types. The recorded name is the fallback.
                type = Type.GetType(string.Format(NAME_FORMAT, typeName, AppConstants.ASSEMBLY_NAME));
                if (type == null) type = Type.GetType(string.Format(NAME_FORMAT, typeName, assemblyName));
            }
            catch (Exception) { }
            
            // A failed lookup leaves type null, which is not in the list, so unresolved names are
            // refused too.
            if (Array.IndexOf(FILE_TYPES, type) < 0)
                throw new SerializationException("Type '" + typeName + "' is not allowed in this file.");
            return type;
        }
    }
}
