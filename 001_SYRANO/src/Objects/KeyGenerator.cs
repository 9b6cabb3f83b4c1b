/*
 * Derives a 20-character key of digits and uppercase letters from a set of string fields. GetKey
 * seeds a Random from the first character of the first field and interleaves the fields' first six
 * characters, padding with random ones. It then hashes that text with MD5 and maps the hash bytes
 * onto the allowed characters. The seed and input come only from the fields, so the same fields
 * give the same key on every call.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace SYRANO.Objects
{
    internal sealed class KeyGenerator
    {
        #region Constants

        private const int NUM_MIN = 48;
        private const int NUM_MAX = 57;

        private const int ALPHA_MIN = 65;
        private const int ALPHA_MAX = 90;

        private const int CONCAT_ITERATIONS = 6;
        private const int KEY_LENGTH = 20;

        #endregion

        #region Data Members

        private ASCIIEncoding encoding = null;
        private Random rand_ = null;

        private string[] fields_ = null;

        #endregion

        #region Constructor

        public KeyGenerator(string[] fields)
        {
            if(fields.Length == 0) throw new ArgumentNullException("fields cannot be empty");
            fields_ = fields;
            encoding = new ASCIIEncoding();
        }

        #endregion

        #region Actions

        public string GetKey()
        {
            // Reseeding on each call restarts the random sequence, so the padding characters
            // repeat. This requires a non-empty first field.
            rand_ = new Random((int)fields_[0][0]);
            MD5 md5 = MD5.Create();

            string input = ConcatinateInput();
            byte[] inputBytes = encoding.GetBytes(input);        
            byte[] hash = md5.ComputeHash(inputBytes);

            return CreateKey(hash);
        }

        #endregion

        #region Helpers

        private string ConcatinateInput()
        {
            string result = string.Empty;

            for(int i = 0; i < CONCAT_ITERATIONS; i++)
            {
                foreach(string field in fields_)
                {
                    // Example: fields {"AB","XYZ"} give A, X, B, Y, a random character, Z, then
                    // six random characters, twelve in all.
                    result += (i < field.Length) ? field[i] : GetRandomChar();
                }
            }

            return result.ToUpper();
        }

        private string CreateKey(byte[] hash)
        {
            string result = string.Empty;
            // An MD5 hash is 16 bytes, so this yields 16 chars and four random ones are padded on
            // below. ASCII decoding turns bytes above 127 into '?', which falls in the rejected
            // gap.
            char[] chars = encoding.GetChars(hash);
            
            for(int i = 0; i < chars.Length; i++)
            {
                int tmp = chars[i];

                // Any code outside 48–57 (digits) and 65–90 (uppercase letters) is swapped for a
                // random allowed character.
                if (tmp < NUM_MIN) tmp = GetRandomChar();
                else if (tmp > ALPHA_MAX) tmp = GetRandomChar();
                else if (tmp > NUM_MAX && tmp < ALPHA_MIN) tmp = GetRandomChar();

                result += (char)tmp;
            }

            while (result.Length < KEY_LENGTH)
                result += GetRandomChar();

            return result.Substring(0, 20);
        }

        private char GetRandomChar()
        {
            int randChar = 0;
            bool charInvalid;

            do
            {
                // Draws from 48–90 inclusive and retries on the seven codes between the digits and
                // the letters.
                randChar = rand_.Next(NUM_MIN, ALPHA_MAX + 1);
                charInvalid = randChar > NUM_MAX && randChar < ALPHA_MIN;
            }
            while(charInvalid);

            return (char)randChar;
        }

        #endregion
    }
}
