using System;
using System.Runtime.Serialization;

namespace SYRANO.Objects
{
    /// <summary>
    /// This deserialize binder is needed to support loading pool files that were saved with
    /// an older version of the assembly that contains the code for the serialized PhraseGenerator object
    /// </summary>
    public class LegacyDeserializationBinder : SerializationBinder
    {
        private const string NAME_FORMAT = "{0}, {1}";        

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = null;

            try
            {
                type = Type.GetType(string.Format(NAME_FORMAT, typeName, "SYRANO"));
            }
            catch (Exception) { }
            
            return type;
        }
    }
}
