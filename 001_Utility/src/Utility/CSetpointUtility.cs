/*
 * Converts between text, 16-bit register words and chained setpoints: each int carries two 8-bit
 * characters, high byte first except in the inverted variant. The setpoint variants walk a chain
 * through Next instead of indexing an array. Every method catches all exceptions and then returns
 * null or does nothing, so callers must treat null as failure.
 */
using System;
using System.Text;

namespace Utility
{
    public class CSetpointUtility
    {
        /// <summary>
        /// Produces two chars per element, high byte then low byte; for example 0x4142 gives "AB".
        /// An index outside stringArray throws, and the catch turns that into a null result.
        /// </summary>
        public static String ConvertIntArryToString(int[] stringArray, int start, int length)
        {
            try
            {
                StringBuilder builder = new StringBuilder(length * 2);
                for (int i = 0; i < length; i++)
                {
                    builder.Append((char)((stringArray[start + i] >> 8) & 0xFF)); // High bit.
                    builder.Append((char)(stringArray[start + i] & 0xFF));
                }
                return builder.ToString();
            }
            catch
            { 
            }
            return null;
        }

        /// <summary>
        /// Same as ConvertIntArryToString but emits the low byte first, so 0x4142 gives "BA".
        /// </summary>
        public static String ConvertIntArryToStringByInversedOrder(int[] stringArray, int start, int length)
        {
            try
            {
                StringBuilder builder = new StringBuilder(length * 2);
                for (int i = 0; i < length; i++)
                {
                    builder.Append((char)(stringArray[start + i] & 0xFF));
                    builder.Append((char)((stringArray[start + i] >> 8) & 0xFF));
                }
                return builder.ToString();
            }
            catch
            {
            }
            return null;
        }


        /// <summary>
        /// Reads length setpoints starting at setpoint, following Next; a chain shorter than length
        /// hits a null and returns null.
        /// </summary>
        public static String ConvertSetpointsToString(Setpoint.CSetpoint setpoint, int length)
        {
            try
            {
                StringBuilder builder = new StringBuilder(length * 2);
                for (int i = 0; i < length; i++)
                {
                    builder.Append((char)((setpoint.Value >> 8) & 0xFF)); // High bit.
                    builder.Append((char)(setpoint.Value & 0xFF));
                    setpoint = setpoint.Next;
                }
                return builder.ToString();
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Packs two chars per word, high byte first, so "ABC" with length 3 becomes "ABC " and
        /// then [0x4142, 0x4320, 0x2020]. Unused words are filled with two spaces, extra text
        /// beyond 2*length is dropped, and a null text yields null.
        /// </summary>
        public static int[] ConvertStringToIntArray( String text, int length)
        {
            try
            {
                if ((text.Length & 1) != 0)
                {
                    text += " ";
                }

                int max = text.Length / 2;
                int[] buffer = new int[length];
                for (int i = 0; i < max && i < length; i++)
                {
                    // The sign extension from the sbyte casts is removed by the 0xFF and 0xFFFF
                    // masks, leaving one byte per char.
                    buffer[i] = (((((sbyte)text[2 * i]) << 8) + (((sbyte)text[2 * i + 1]) & 0xFF)) & 0xFFFF);
                }
                for (int i = max; i < length; i++)
                {
                    buffer[i] = 0x2020;
                }

                return buffer;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Writes the same packing as ConvertStringToIntArray into length chained setpoints. On an
        /// exception, setpoints already written keep their new values.
        /// </summary>
        public static void PutStringIntoSetpoints(Setpoint.CSetpoint setpoint, String text, int length)
        {
            try
            {
                if ((text.Length & 1) != 0)
                {
                    text += " ";
                }

                int max = text.Length / 2;
                for (int i = 0; i < max && i < length; i++)
                {
                    setpoint.Value = (((((sbyte)text[2 * i]) << 8) + (((sbyte)text[2 * i + 1]) & 0xFF)) & 0xFFFF);
                    setpoint = setpoint.Next;
                }
                for (int i = max; i < length; i++)
                {
                    setpoint.Value = 0x2020;
                    setpoint = setpoint.Next;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Splits each int into two bytes, high byte first, so the result is 2*length bytes; 0x4142
        /// becomes 0x41, 0x42.
        /// </summary>
        public static byte[] ConvertIntArrayToByteArray(int[] array, int start, int length)
        {
            try
            {
                byte[] partOfBuffer = new byte[length * 2];
                for (int i = 0; i < length; i++)
                {
                    partOfBuffer[i + i] = (byte)(array[start + i] >> 8); // High bit.
                    partOfBuffer[i + i + 1] = (byte)(array[start + i] & 0xFF);
                }
                return partOfBuffer;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// The cast keeps only the low 16 bits, so 0xFFFF becomes -1.
        /// </summary>
        public static short[] ConvertIntArrayToWordArray(int[] array, int start, int length)
        {
            try
            {
                short[] partOfBuffer = new short[length];
                for (int i = 0; i < length; i++)
                {
                    partOfBuffer[i] = (short)array[start + i];
                }
                return partOfBuffer;
            }
            catch
            {
            }
            return null;
        }
    }
}
