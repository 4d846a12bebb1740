/*
 * Finds named values in reply lines and converts text to typed values and back. The lookup methods
 * scan an array of lines for the first one starting with a key, then return the word after a
 * space, the rest of the line, or the text after a colon. The parse methods turn that text into a
 * boxed number, bool, string or byte array, using base 16 when the format is HEX. ByteArray does
 * the hex work in both directions. Every method is static and none keeps state.
 */
using System;

namespace BELMEZA
{
    public class ASCIIUtil
    {
        /// <summary>
        /// Only the key is lowercased, not the lines, so only lines already in lowercase can match.
        /// A line matches when its first space-separated word equals the key exactly, so key "ant"
        /// skips "antenna 2". The first match wins, and only its second word is returned, so "power
        /// 270 dbm" yields "270". The result is null when nothing matches or the matching line has
        /// no second word.
        /// </summary>
        public static String GetNodeValue(String[] strArray, String key)
        {
            String value = null;
            int strIndex = -1;
            key = key.ToLower();
            for (int i = 0; i <= strArray.Length - 1; i++)
            {
                if (strArray[i].StartsWith(key))
                {
                    String[] retVal = strArray[i].Split(' ');
                    if(retVal.Length > 0 && retVal[0].Equals(key))
                    {
                        // This node name is exactly equal.
                        strIndex = i;
                        break;
                    }
                }
            }
            if (strIndex != -1)
            {
                String[] retVal = strArray[strIndex].Split(' ');
                if (retVal.Length > 1)
                {
                    value = retVal[1].Trim();
                }
            }
            return value;
        }

        /// <summary>
        /// Uses the same exact first-word match as GetNodeValue, but also trims the key and returns
        /// the whole rest of the line, so "mask 00 FF" gives "00 FF". Replace removes every
        /// occurrence of the key text in the line, not only the leading one.
        /// </summary>
        public static String GetNodeValues(String[] strArray, String key)
        {
            String value = null;
            int strIndex = -1;
            key = key.ToLower().Trim();
            for (int i = 0; i <= strArray.Length - 1; i++)
            {
                if (strArray[i].StartsWith(key))
                {
                    String[] retVal = strArray[i].Split(' ');
                    if(retVal.Length > 0 && retVal[0].Equals(key))
                    {
                        // This node name is exactly equal. 
                        strIndex = i;
                        break;
                    }
                }
            }
            if (strIndex != -1 && strArray[strIndex].Split(' ').Length > 1)
            {
                value = strArray[strIndex].Replace(key, string.Empty).Trim();
            }
            return value;
        }

        /// <summary>
        /// The key is case-sensitive and matched only as a prefix of the line with its leading spaces
        /// skipped, and the value is the text after the first colon. For example, "Count: 5" or
        /// " Count: 5" with key "Count" gives "5", and text after a second colon is dropped.
        /// </summary>
        public static String GetNodeValue1(String[] strArray, String key)
        {
            String value = null;
            int strIndex = -1;
            for (int i = 0; i <= strArray.Length - 1; i++)
            {
                if (strArray[i].TrimStart().StartsWith(key))
                {
                    strIndex = i;
                    break;
                }
            }
            if (strIndex != -1)
            {
                String[] retVal = strArray[strIndex].Split(':');
                if (retVal.Length > 1)
                {
                    value = retVal[1].Trim();
                }
            }
            return value;
        }

        /// <summary>
        /// Both the key and each line are lowercased, and leading spaces of a line are skipped, so key
        /// "tag" is also found in a line such as " TagID 1".
        /// </summary>
        public static bool IsNodePresent(String[] strArray, String key)
        {
            key = key.ToLower();
            for (int i = 0; i <= strArray.Length - 1; i++)
            {
                if (strArray[i].TrimStart().ToLower().StartsWith(key))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Splits on "." followed by the lowercased key, so for key "tag" the string "a.tag x.tag
        /// y" gives "a", " x" and " y". Pieces keep their spaces, and a string with no match comes
        /// back as one element.
        /// </summary>
        public static String[] GetNodes(String strArray, String key)
        {
            key = key.ToLower();
            return strArray.Split(new String[] { "." + key }, System.StringSplitOptions.None);
        }


        public static object ParseValueTypeFromString(string val, string type)
        {
            return ParseValueTypeFromString(val, type, null);
        }

        public static object ParseValueTypeFromString(string val, string type, string format)
        {
            object msg = null;

            // Integer types are parsed in this base, while double ignores it and is always read as
            // decimal text in the current culture.
            byte baseValue = 10;
            if (format != null && format.Equals("HEX", StringComparison.OrdinalIgnoreCase))
            {
                baseValue = 16;
            }
            // Type names are matched case-sensitively, and an unlisted name, including lowercase
            // "string", returns null.
            switch (type)
            {
                case "boolean":
                // "1" and "0" map to true and false, and anything else goes to bool.Parse, which
                // throws FormatException on text other than true or false.
                case "bool": if (val == "1" || val == "0")
                    {
                        msg = (val == "1") ? true : false;
                    }
                    else
                    {
                        msg = bool.Parse(val);
                    }
                    break;
                case "byte":
                    msg = Convert.ToByte(val, baseValue);
                    break;
                case "short":
                    msg = Convert.ToInt16(val, baseValue);
                    break;

                case "ushort":
                    msg = Convert.ToUInt16(val, baseValue);
                    break;

                case "int":
                    msg = Convert.ToInt32(val, baseValue);
                    break;

                case "uint":
                    msg = Convert.ToUInt32(val, baseValue);
                    break;

                case "long":
                    msg = Convert.ToInt64(val, baseValue);
                    break;
                case "double":
                    msg = Convert.ToDouble(val);
                    break;
                case "String":
                    msg = val;
                    break;     
            }
            return msg;
        }

        /// <summary>
        /// Only type "byteArray" with format HEX produces a value, and every other combination
        /// returns null. Malformed hex, such as an odd length or a non-hex digit, also gives null
        /// because both exceptions are caught.
        /// </summary>
        public static object ParseArrayFromString(string val, string type, string format)
        {
            object msg = null;

            bool isHex = false;
            if (format != null && format.Equals("HEX", StringComparison.OrdinalIgnoreCase))
            {
                isHex = true;
            }
            if(type == "byteArray")
            {
                if(isHex)
                {
                    //convert HEX String to Unsigned 8bit byte Array
                    try
                    {
                        msg = ByteArray.HexStringToByteArray(val);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        msg = null;
                    }
                    catch (FormatException)
                    {
                        msg = null;
                    }
                }
            }
            return msg;
        }

        /// <summary>
        /// Only "byteArray" with format HEX converts, and val must then be a byte[] or the cast
        /// throws InvalidCastException. Every other combination returns null.
        /// </summary>
        public static object ConvertArrayToString(object val, string type, string format)
        {
            string msg = null;

            bool isHex = false;
            if (format != null && format.Equals("HEX", StringComparison.OrdinalIgnoreCase))
            {
                isHex = true;
            }
            if (type == "byteArray")
            {
                if (isHex)
                {
                    //convert Unsigned 8bit byte Array to HEX String
                    msg = ByteArray.ByteArrayToHexString((byte[])val);
                }
            }
            return msg;
        }

        #region Static utility methods
        /// <summary>
        /// Helper method to check if the params is null or blank. blank is defined
        /// as an empty string or a string made of white space only.
        /// </summary>
        public static bool isNullOrBlank(String param)
        {
            return ((param == null) || (param.Trim().Length == 0));
        }

        #endregion
    }
    #region BELMEZA-NA
    #region BELMEZA-Helpers
    public class ByteArray
    {
        /// <summary>
        /// Reads two characters per byte, so "0A1B" gives {0x0A, 0x1B}. With an odd length the last
        /// Substring runs past the end and throws ArgumentOutOfRangeException, and a non-hex
        /// character throws FormatException.
        /// </summary>
        public static Byte[] HexStringToByteArray(String s)
        {
            int len = s.Length;
            byte[] data = new byte[len / 2];
            for (int i = 0; i < len; i += 2)
            {
                data[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            }
            return data;
        }

        public static string ByteArrayToHexString(byte[] data)
        {
            // BitConverter writes bytes as "0A-1B", and removing the dashes leaves "0A1B", the
            // same form HexStringToByteArray reads.
            return BitConverter.ToString(data).Replace("-", "").ToUpper();
        }
    }
    #endregion
    #endregion
}
