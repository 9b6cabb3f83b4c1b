/*
 * Declares callback signatures: handlers taking a key, string, segment controller or segment row,
 * a handler with no arguments, and a function returning PhraseParameters.
 */
using SYRANO.Controls;
using SYRANO.Objects;
using TheoryLibrary;

namespace SYRANO.Configuration
{
    public static class Delegates
    {
        public delegate void VoidKeyDelegate(Enums.Keys key);

        public delegate void VoidStringDelegate(string value);

        public delegate void VoidControllerDelegate(SegmentController controller);

        public delegate void VoidSegmentDelegate(SegmentRow segment);

        public delegate PhraseParameters ParameterDelegate();

        public delegate void VoidEmptyDelegate();
    }
}
