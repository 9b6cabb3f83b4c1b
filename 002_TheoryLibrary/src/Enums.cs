/*
 * Declares enumerations for keys, note durations, scale degrees, triad numerals and accidentals.
 * It also holds two reflection helpers. GetEnumDescription turns a value into the text of its
 * Description attribute, and GetEnumKey reverses that, from text back to a value of a given enum
 * type.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace TheoryLibrary
{
	/// <summary>
	/// NESTED CLASSES FOR ENUMERATIONS
	/// </summary>
	public static class Enums
	{
        /// <summary>
        /// Each major key is followed by its relative minor. KeySignature parses the member name: a
        /// lowercase first letter marks minor, "FLAT" marks a flat root and any other underscore
        /// marks a sharp root, so renaming a member changes the key that is built.
        /// </summary>
        public enum Keys
        {
            [Description("C\u266E Major")]
            C,
            [Description("A\u266E Minor")]
            a,
            [Description("F\u266E Major")]
            F,
            [Description("D\u266E Minor")]
            d, 
            [Description("G\u266E Major")]
            G,
            [Description("E\u266E Minor")]
            e,
            [Description("B\u266D Major")]
            B_FLAT,
            [Description("G\u266E Minor")]
            g,
            [Description("D\u266E Major")]
            D,
            [Description("B\u266E Minor")]
            b,
            [Description("E\u266D Major")]
            E_FLAT,
            [Description("C\u266E Minor")]
            c,
            [Description("A\u266E Major")]
            A,
            [Description("F\u266F Minor")]
            f_SHARP,
            [Description("A\u266D Major")]
            A_FLAT,
            [Description("F\u266E Minor")]
            f,
            [Description("E\u266E Major")]
            E,
            [Description("C\u266F Minor")]
            c_SHARP,
            [Description("D\u266D Major")]
            D_FLAT,
            [Description("B\u266D Minor")]
            b_FLAT,
            [Description("B\u266E Major")]
            B,
            [Description("G\u266F Minor")]
            g_SHARP,
            [Description("G\u266D Major")]
            G_FLAT,
            [Description("E\u266D Minor")]
            e_FLAT,
            [Description("F\u266F Major")]
            F_SHARP,
            [Description("D\u266F Minor")]
            d_SHARP
        }

        public enum ScaleType
        {
            major,
            minor
        }
		 
		public enum Inversion
		{
			first,
			second,
			third
		}

		/// <summary>
		/// Each value is half the one above, from 96 down to 3. The Description holds the note's
		/// fraction of a whole note.
		/// </summary>
		public enum Duration
		{
            [Description("1")]
			whole = 96,
            [Description("1/2")]
			half = 48,
            [Description("1/4")]
			quarter = 24,
            [Description("1/8")]			
			eighth = 12,
            [Description("1/16")]
			sixteenth = 6,
            [Description("1/32")]
			thirtySecond = 3
        }

		public enum Degree
		{
			tonic,
			supertonic,
			mediant,
			subdominant,
			dominant,
			submediant,
			subtonic
		}

		public enum MinorScaleTriad
		{
			i,
			iiº,
			III,
			iv,
			v,
			VI,
			VII
		}

		public enum MajorScaleTriad
		{
			I,
			ii,
			iii,
			IV,
			V,
			vi,
			viiº
		}

		public enum TriadQuality
		{
			major,
			minor,
			augmented,
			diminished
		}

		public enum Accidental
		{
			natural,
			sharp,
			flat
		}
		        

        /// <summary>
        /// Finds the field named by value.ToString() and returns its first Description, or the name
        /// if it has none. A null value, or an undefined number such as (Keys)99, whose name "99"
        /// matches no field, ends in the caught null reference and yields "Unknown".
        /// </summary>
        public static string GetEnumDescription(object value)
        {
            string description = string.Empty;
            try
            {
                FieldInfo fi = value.GetType().GetField(value.ToString());
                DescriptionAttribute[] attrs = (DescriptionAttribute[])
  	                    fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                description = ( (attrs.Length > 0) ? attrs[0].Description : value.ToString() );
            }
            catch (NullReferenceException) { }
            finally { if (string.IsNullOrEmpty(description)) description = "Unknown"; }
            return description;
        }


        /// <summary>
        /// Returns the first public member whose single Description equals the text exactly, parsed
        /// back to the enum; typeof(Duration) with "1/4" gives Duration.quarter. Text that matches
        /// nothing throws ArgumentException.
        /// </summary>
        public static object GetEnumKey(Type enumType, string description)
        {
            MemberInfo[] members = enumType.GetMembers();
            foreach (MemberInfo member in members)
            {
                object[] values = member.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (values.Length == 1)
                {
                    if ((values[0] as DescriptionAttribute).Description == description)
                    {
                        return Enum.Parse(enumType, member.Name);
                    }
                }
            }
            throw new ArgumentException("description not found");
        }
	}
}
