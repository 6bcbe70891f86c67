/*
 * Date helpers, string and number conversions, and a hex-string block cipher wrapper, all exposed
 * as extension methods. Hex, binary and decimal text are converted through chains such as
 * ToBinary, XORToBinary, ToHex and SolveBinary, which treat every hex digit as four bits.
 * aesSifreliYazdir splits a payload into 32-hex-character blocks and passes each to aesYazdir,
 * which builds a key from a six-character suffix and runs the shared aes block and key arrays.
 * aesYazdir stores that key material in the static kData, and aesCozumle rebuilds its key from
 * kData, so decryption only matches after an encryption in the same process.
 */
namespace seriPortHaberlesmesi
{
    using System;
    using System.Text;
    using System.Text.RegularExpressions;

    public static class ExtensionMethods
    {
        /// <summary>
        /// Holds the 16 key bytes as 32 hex characters, written by aesYazdir and read by
        /// aesCozumle.
        /// </summary>
        public static string kData = "";
        public static string Version = "2.2";
        public static string Author = "Example Author";

        /// <summary>
        /// The result is at midnight, because only year and month are carried over.
        /// </summary>
        public static DateTime FirstDayOfMonth(this DateTime dt)
        {
            return new DateTime(dt.Year, dt.Month, 1);
        }

        public static DateTime LastDayOfMonth(this DateTime dt)
        {
            // Stepping to the first of the next month and back one day handles months of 28 to 31
            // days without a table.
            return dt.FirstDayOfMonth().AddMonths(1).AddDays(-1.0);
        }

        public static DateTime FirstDayAndTimeOfMonth(this DateTime dt, string time)
        {
            // The short date and the time are formatted and parsed with the current culture, so
            // the time text must be in a form that culture accepts.
            return Convert.ToDateTime(dt.Date.FirstDayOfMonth().ToShortDateString() + " " + time);
        }

        public static DateTime LastDayAndTimeOfMonth(this DateTime dt, string time)
        {
            return Convert.ToDateTime(dt.Date.LastDayOfMonth().ToShortDateString() + " " + time);
        }

        public static bool IsNull(this object source)
        {

            if (source == null)
                return true;
            else
                return false;
        }

        public static bool Match(this string value, string pattern)
        {
            // A new Regex is built on every call, and an invalid pattern throws instead of
            // returning false.
            return new Regex(pattern).IsMatch(value);
        }

        public static int ToInt32(this string value)
        {
            // Null, empty or unparseable text gives 0, because TryParse leaves result at 0 when it
            // fails.
            int result = 0;
            if (!string.IsNullOrEmpty(value))
                int.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// The rightmost character has weight 2^0, so "1011" gives 8 + 0 + 2 + 1 = 11; any
        /// character that is not a digit makes Convert.ToInt32 throw.
        /// </summary>
        public static int BinaryToInt32(this string str)
        {
            int temp = 0;
            for (int i = 0; i < str.Length; i++)
            {
                temp += (int)Math.Pow(2, i) * Convert.ToInt32(str.Substring(str.Length - 1 - i, 1));
            }
            return temp;
        }

        public static int ToInt32(this bool value)
        {
            if (value == false)
                return 0;
            return 1;
        }

        public static bool ToBool(this char value)
        {
            // Any character other than '0' counts as true.
            return !(value == '0');
        }

        public static decimal ToDecimal(this string value)
        {
            decimal result = 0;
            if (!string.IsNullOrEmpty(value))
                decimal.TryParse(value, out result);
            return result;
        }

        public static bool IsNumeric(this string s)
        {
            float output;
            return float.TryParse(s, out output);
        }


        public static bool IsNumeric(this char s)
        {
            float output;
            return float.TryParse(s.ToString(), out output);
        }

        /// <summary>
        /// Swaps the outer of three two-character groups, so "AABBCC" becomes "CCBBAA"; input must
        /// have at least 6 characters, and anything after the sixth is dropped.
        /// </summary>
        public static string ResponseReplace(this string str)
        {
            return str.Substring(4, 2) + str.Substring(2, 2) + str.Substring(0, 2);
        }

        public static string AddCharToEndWith16Byte(this string str, string chars)
        {
            // Text already at a multiple of 32 characters still gets a full 32 more copies, so
            // length 20 gets 12 copies and length 32 gets 32; each copy appends all of chars, and
            // null is returned as null.
            int addCount = ((str == null) ? (0) : (32 - str.Length % 32));
            if (addCount > 0)
            {
                string addChars = "";
                for (int j = 0; j < addCount; j++)
                {
                    addChars += chars;
                }
                str = str + addChars;
            }
            return str;
        }

        public static string BytesToString(byte[] textData)
        {
            UTF8Encoding utf8 = new UTF8Encoding();
            return utf8.GetString(textData);
        }

        /// <summary>
        /// Each character becomes its code in at least two lowercase hex digits, so "A1" gives
        /// "4131"; codes above 0xFF produce more digits.
        /// </summary>
        public static string ConvertToBin(string asciiString)
        {
            string str = "";
            foreach (char c in asciiString)
            {
                Int32 value = c;
                str += String.Format("{0:x2}", value);
                
            }
            return str;
        }

        public static byte[] ToByte(this string str)
        {
            // ASCIIEncoding yields one byte per char, with characters outside ASCII replaced by
            // '?'.
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetBytes(str);
        }

        public static string AddZeroToHead(this string str, int bitCount)
        {
            // Left-pads with zeros up to bitCount; longer text is returned unchanged and null
            // stays null.
            int addCount = ((str == null) ? (0) : (bitCount - str.Length));
            if (addCount > 0)
            {
                string addChars = "";
                for (int j = 0; j < addCount; j++)
                {
                    addChars += "0";
                }
                str = addChars + str;
            }
            return str;
        }

        /// <summary>
        /// Each hex digit becomes exactly four bits, so "A3" gives "10100011"; characters that are
        /// neither digits nor A–F leave sayi at 0 and give "0000".
        /// </summary>
        public static string ToBinary(this string str)
        {
            string result = string.Empty;
            string[] arr = new string[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                arr[i] = str.Substring(i, 1);
            }
            foreach (string each in arr)
            {
                int sayi = 0;
                if (!each.IsNumeric())
                {
                    switch (each.ToUpper())
                    {
                        case "A":
                            sayi = 10;
                            break;
                        case "B":
                            sayi = 11;
                            break;
                        case "C":
                            sayi = 12;
                            break;
                        case "D":
                            sayi = 13;
                            break;
                        case "E":
                            sayi = 14;
                            break;
                        case "F":
                            sayi = 15;
                            break;
                    }
                }
                else
                { sayi = Convert.ToInt32(each); }
                string tempResult = "";
                // Remainders are collected least significant first and reversed below; for 10 the
                // remainders 0, 1, 0 plus the final 1 give "0101", reversed to "1010".
                while (sayi > 1)
                {
                    tempResult += (sayi % 2).ToString();
                    sayi /= 2;
                }
                if (sayi == 1) tempResult += "1";
                tempResult = tempResult.ReverseString();
                string temp = "";
                // A value of 0 leaves tempResult empty, and this padding turns it into "0000".
                if (tempResult.Length < 4)
                {

                    if (tempResult.Length < 4)
                    {
                        int count = 4 - tempResult.Length;
                        for (int i = 0; i < count; i++)
                            temp += "0";
                    }
                }
                result += temp + tempResult;
            }
            return result;
        }

        public static string ReverseString(this string s)
        {
            char[] reverse = s.ToCharArray();
            Array.Reverse(reverse);
            return new string(reverse);
        }

        public static string BinaryToString(this string str)
        {
            // Returns the same sum as BinaryToInt32, but as decimal text, which SolveBinary
            // compares against "10" to "15".
            int temp = 0;
            for (int i = 0; i < str.Length; i++)
            {
                temp += (int)Math.Pow(2, i) * Convert.ToInt32(str.Substring(str.Length - 1 - i, 1));
            }
            return temp.ToString();
        }

        public static string BinaryToChar(this string str)
        {
            string tempResult = "";
            // Input length must be a multiple of 4, otherwise the last Substring throws.
            for (int i = 0; i < str.Length; i = i + 4)
            {
                tempResult += (SolveBinary(str.Substring(i, 4)));

            }
            return tempResult;
        }

        public static string ToHex(this string str)
        {
            // Input of length 2 is read as a two-bit value; any other length-2 input, and lengths
            // 0 and 3, fall through to "-1".
            if (str.Length == 1)
                return str;
            if (str.Length == 2)
            {
                switch (str)
                {
                    case "00":
                        return "0";
                    case "01":
                        return "1";
                    case "10":
                        return "2";
                    case "11":
                        return "3";
                }
            }
            if (str.Length == 4)
                return SolveBinary(str);
            if (str.Length > 4)
            {
                string tempResult = "";
                for (int i = 0; i < str.Length; i = i + 4)
                {

                    tempResult += SolveBinary(str.Substring(i, 4));
                }
                return tempResult;
            }
            else
                return "-1";
        }

        public static string SolveBinary(this string str)
        {
            string temp = BinaryToString(str);
            // Four bits can only reach 15, so the "0" default is reached only for longer input.
            if (Convert.ToInt32(temp) > 9)
            {
                switch (temp)
                {
                    case "10":
                        return "A";
                    case "11":
                        return "B";
                    case "12":
                        return "C";
                    case "13":
                        return "D";
                    case "14":
                        return "E";
                    case "15":
                        return "F";
                    default:
                        return "0";
                }
            }
            return temp;
        }

        public static bool CheckCount8Bits(this string str)
        {
            // Unparseable text counts as 0 and so passes.
            if (str.ToInt32() > 255)
                return false;
            return true;
        }

        public static bool CheckCount4Bits(this string str)
        {
            if (str.ToInt32() > 15)
                return false;
            return true;
        }

        public static string AddZero(this string str, int bitCount)
        {
            int addCount = ((str == null) ? (0) : (bitCount - str.Length));
            if (addCount > 0)
            {
                string addChars = "";
                for (int j = 0; j < addCount; j++)
                {
                    addChars += "0";
                }
                str = addChars + str;
            }
            return str;
        }

        public static string DecimalToBinary(this string str)
        {
            // Values from 0 to 15 give four digits, larger values give more, and negative or
            // unparseable input gives "0000".
            int value = str.ToInt32();
            string tempResult = "";
            while (value > 1)
            {
                tempResult += (value % 2).ToString();
                value /= 2;
            }
            if (value == 1) tempResult += "1";
            tempResult = tempResult.ReverseString();
            string temp = "";
            if (tempResult.Length < 4)
            {

                if (tempResult.Length < 4)
                {
                    int count = 4 - tempResult.Length;
                    for (int i = 0; i < count; i++)
                        temp += "0";
                }
            }
            string result = temp + tempResult;
            return result;
        }

        /// <summary>
        /// Both arguments are expanded to four bits per hex digit and compared bit by bit, so key
        /// must expand to at least as many bits as str.
        /// </summary>
        public static string XORToString(this string str, string key)
        {
            string result = "";
            string binary = str.ToBinary();
            string keyBinary = key.ToBinary();
            for (int i = 0; i < binary.Length; i++)
            {
                if (binary[i] == keyBinary[i])
                    result += "0";
                else
                    result += "1";
            }
            return result;
        }

        public static string aesSifreliYazdir(this string gelenDeger)
        {
            string Cikacak = "";
            // The last six characters hold the key suffix: four hex characters of key bytes, then
            // two hex digits that select their positions.
            string sonKey = gelenDeger.Substring(gelenDeger.Length - 6, 6);
            gelenDeger = gelenDeger.Substring(0, gelenDeger.Length - 6);
            // A 70-character payload is cut into 32, 32 and 6 characters, and each piece is
            // encrypted with the same suffix into 32 hex characters, giving 96; exactly 32
            // characters takes the single-block branch.
            if (gelenDeger.Length > 32)
            {
                for (int i = 0; i < gelenDeger.Length; i += 32)
                {
                    if ((gelenDeger.Length - i) < 32)
                    {
                        Cikacak += aesYazdir(gelenDeger.Substring(i, (gelenDeger.Length - i)) + sonKey);
                    }
                    else
                        Cikacak += aesYazdir(gelenDeger.Substring(i, 32) + sonKey);
                }
            }
            else
            {
                Cikacak = aesYazdir(gelenDeger + sonKey);
            }
            return Cikacak;
        }

        public static string aesYazdir(this string gelen)
        {
            string hexKayan = gelen.Substring(gelen.Length - 6, 4);
            string isKey = gelen.Substring(gelen.Length - 2, 2);
            gelen = gelen.Substring(0, gelen.Length - 6);
            string[] hex1 = {"00","00","00","00","00","00","00","00","00","00","00","00","00","00","00","00"};
            string[] hex2 = {"00","00","00","00","00","00","00","00","00","00","00","00","00","00","00","00"};
            // With suffix "ABCD15", hex2[1] becomes "AB" and hex2[5] becomes "CD"; if both
            // position digits are equal, the second byte overwrites the first.
            hex2[isKey.Substring(0, 1).HextoByte()] = hexKayan.Substring(0, 2);
            hex2[isKey.Substring(1, 1).HextoByte()] = hexKayan.Substring(2, 2);
            string sonKey = "";
            for (int i = 0; i < 16; i++)
            {
                // XOR against the all-zero hex1 returns each hex2 byte, so "00" with "3F" gives
                // "00111111" and then "3F".
                sonKey += (hex1[i].XORToBinary(hex2[i]).ToHex());
            }
            sonKey = sonKey.XORKaristir();
            string Cikacak = "";
            // kData is rebuilt on every call; since every block from aesSifreliYazdir uses the
            // same suffix, it ends up identical for all of them.
            kData = "";
            for (int i = 0; i < 16; i++)
            {
                kData += hex2[i];
            }
            // Short blocks are padded with '9' to 16 bytes; aesCoz later cuts the padding off
            // using the byte count prefix.
            for (int i = gelen.Length; i < 32; i++)
            {
                gelen += "9";
            }
            for (int i = 0; i < 16; i++)
            {
                // Only the first 32 hex characters are loaded, so longer input is silently cut.
                aes.block[i] = System.Int32.Parse(gelen.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
            }
            for (int i = 0; i < 16; i++)
            {
                aes.key[i] = System.Int32.Parse(sonKey.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
            }
            aes.encrypt();
            for (int i = 0; i < 16; i++)
            {
                Cikacak += aes.block[i].ToString("X2");
            }
            return Cikacak;
        }

        public static string aesCoz(this string deger)
        {
            // The first four hex characters give the plaintext length in bytes, which trims the
            // decrypted hex below.
            int count = System.Convert.ToInt32(deger.Substring(0, 4),16);
            string cozum = "";
            string tempDeger = deger.Substring(4,deger.Length-4);
            string[] tutucu = new string[deger.Length];
            int artan = 0;
            // Above 40 characters the body is split into 32-character blocks by integer division,
            // so any trailing partial block is ignored.
            if (deger.Length > 40)
            {
                for (int i = 0; i < (tempDeger.Length / 32); i++)
                {
                    tutucu[i] = tempDeger.Substring(artan,32);
                    artan += 32;
                }
                for (int i = 0; i < (tempDeger.Length/32); i++)
                {
                    cozum += aesCozumle(tutucu[i]);
                }
            }
            else
            {
                cozum = aesCozumle(tempDeger);
            }
            // For "0003" followed by one block, only the first 6 hex characters are kept.
            cozum = cozum.Substring(0, count*2);    
            return cozum;
        }

        public static string aesCozumle(this string gelen)
        {
            string[] hex1 = { "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00" };
            string[] hex2 = { "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00", "00" };
            int saya = 0;
            for (int i = 0; i < 32; )
            {
                // The key is taken from the static kData, so this matches only when the last
                // aesYazdir call used the same suffix.
                hex2[saya] = kData.Substring(i, 2);
                i += 2; saya++;
            }
            string sonKey = "";
            for (int i = 0; i < 16; i++)
            {
                sonKey += (hex1[i].XORToBinary(hex2[i]).ToHex());
            }
            sonKey = sonKey.XORKaristir();
            string Cikacak = "";
            for (int i = gelen.Length; i < 32; i++)
            {
                gelen += "9";
            }
            for (int i = 0; i < 16; i++)
            {
                aes.block[i] = System.Int32.Parse(gelen.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
            }
            for (int i = 0; i < 16; i++)
            {
                aes.key[i] = System.Int32.Parse(sonKey.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
            }
            aes.decrypt();
            for (int i = 0; i < 16; i++)
            {
                Cikacak += aes.block[i].ToString("X2");
            }
            return Cikacak;
        }

        public static int HextoInt(this string value)
        {
            // The "0x" prefix is optional and matched ignoring case.
            if (value.StartsWith("0x", System.StringComparison.OrdinalIgnoreCase))
            {
                value = value.Substring(2);
            }
            return int.Parse(value, System.Globalization.NumberStyles.HexNumber);
        }

        public static byte HextoByte(this string value)
        {
            // Accepts at most two hex digits, values 0 to 255, whatever the current culture;
            // aesYazdir relies on single digits giving indexes 0 to 15.
            return byte.Parse(value, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string XORToBinary(this string str, string key)
        {
            string result = "";
            string binary = str.ToBinary();
            string keyBinary = key.ToBinary();
            for (int i = 0; i < binary.Length; i++)
            {
                if (binary[i] == keyBinary[i])
                    result += "0";
                else
                    result += "1";
            }
            return result;
        }

        public static string XORKaristir(this string sonKey)
        {
            // Input must have at least 32 hex characters, because the loop below addresses bytes 0
            // to 15.
            string[] karistir = new string[sonKey.Length / 2];
            string cevap = "";
            int saya = 0;
            for (int i = 0; i < sonKey.Length; )
            {
                karistir[saya] = sonKey.Substring(i, 2);
                i += 2; saya++;
            }
            byte[] sonKeyByte = new byte[sonKey.Length / 2];
            byte temp = 0;
            for (int i = 0; i < karistir.Length; i++)
            {
                sonKeyByte[i] = (byte)System.Convert.ToInt32(karistir[i], 16);
            }
            // Each four-byte group is reordered from b0 b1 b2 b3 to b3 b2 b0 b1, so "00112233"
            // becomes "33220011"; bytes after the sixteenth are kept in place.
            for (int i = 0; i < 4; i++)
            {
                temp = sonKeyByte[1 + i * 4];
                sonKeyByte[1 + i * 4] = sonKeyByte[2 + i * 4];
                sonKeyByte[2 + i * 4] = sonKeyByte[0 + i * 4];
                sonKeyByte[0 + i * 4] = sonKeyByte[3 + i * 4];
                sonKeyByte[3 + i * 4] = temp;
            }
            for (int i = 0; i < sonKeyByte.Length; i++)
            {
                cevap += sonKeyByte[i].ToString("X2");
            }
            return cevap;
        }
    }
}
