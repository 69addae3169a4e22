using System;
using System.Collections.Generic;
using System.Globalization;

namespace ZenveNo.StandardCommunication.Tools
{
    /// <summary>
    /// definiert einen Parameter für einen Kommandodialog
    /// </summary>
    public class ParameterDefinition
    {
        private readonly string m_Discription;
        private readonly Type m_Type;
        private readonly bool m_FormatHex;
        private readonly List<EnumValue> m_Enums;
        private decimal m_DefaultValue;

        /// <summary>
        /// Gibt die Bedeutung des Parameters zurück
        /// </summary>
        public string Discription
        {
            get { return m_Discription; }
        }

        /// <summary>
        /// Gibt den tatsächlichen Typ des Parameters zurück
        /// </summary>
        public Type Type
        {
            get { return m_Type; }
        }

        /// <summary>
        /// Gibt zurück, ob im Feld Enumerationswerte definiert wurden
        /// </summary>
        public bool IsEnum
        {
            get { return m_Enums.Count > 0; }
        }

        /// <summary>
        /// Gibt die gültigen Werte zurück
        /// </summary>
        public List<EnumValue> Enums
        {
            get { return m_Enums; }
        }

        /// <summary>
        /// Der Vorgabewert
        /// </summary>
        public decimal Default
        {
            get { return m_DefaultValue; }
            set { m_DefaultValue = value; }
        }

        /// <summary>
        /// Erzeugt eine neue Instanz der Klasse
        /// </summary>
        /// <param name="discription">Discription des Parameters</param>
        /// <param name="typeString">Typ des Parameters: 'SB' = sbyte, 'S' = short (signed 16bit), 'L' = signed long (32bit),
        /// 'SL' = signed 64bit, 'B' = byte, 'W' = word (unsigned 16bit), 'D' = unsigned long (32bit), 'Q' = unsigned 64bit,
        /// 'F' = float. Ein angehängtes 'h' bewirkt die hexadezimale Darstellung.</param>
        public ParameterDefinition(string discription, string typeString)
        {
            m_Enums = new List<EnumValue>();
            m_Discription = discription;
            // Only a single trailing 'h' marks hex display, so "Wh" becomes "W" with hex output;
            // the letter codes themselves are matched case-sensitively.
            m_FormatHex = typeString.EndsWith("h");
            if (m_FormatHex)
                typeString = typeString.TrimEnd('h');

            // entsprechenden Typ suchen
            switch (typeString)
            {
                case "SB":
                    m_Type = typeof(sbyte);
                    return;
                case "S":
                    m_Type = typeof(Int16);
                    return;
                case "L":
                    m_Type = typeof(Int32);
                    return;
                case "SL":
                    m_Type = typeof(Int64);
                    return;
                case "B":
                    m_Type = typeof(byte);
                    return;
                case "W":
                    m_Type = typeof(UInt16);
                    return;
                case "D":
                    m_Type = typeof(UInt32);
                    return;
                case "Q":
                    m_Type = typeof(UInt64);
                    return;
                case "F":
                    m_Type = typeof(float);
                    return;
            }

            // Reached only when no case matched; every supported code returns directly from the
            // switch, leaving m_Type set.
            throw new NotSupportedException("Datentyp aus CIFX-XML-File nicht untersützt: " + typeString);
        }

        /// <summary>
        /// Gibt die Bedeutung des Parameters zurück
        /// </summary>
        public override string ToString()
        {
            return m_Discription;
        }

        /// <summary>
        /// Konvertiert den Wert in den damit korrespondierenden String, d.h. interpretiert ihn und gibt das Ergebnis zurück
        /// </summary>
        public string ToString(decimal value)
        {
            // A value that matches an enum entry exactly wins over any flag decomposition, so
            // combined entries keep their own name.
            if (IsEnum)
            {
                foreach (var en in m_Enums)
                {
                    if (en.Value == value)
                        return en.ToString();
                }

                // wenn zu dem Wert kein Definition in der Aufzählung gefunden wurde (evtl. gibt es eine Oder-Kombination)
                string result = "";
                // Otherwise the value is treated as bit flags: each entry whose bits overlap the
                // remaining value is appended and its bits cleared. Example: entries 1 = A and 4 =
                // C with value 5 give "A C" and leave l at 0.
                long l = (long)value;
                foreach (var en in m_Enums)
                {
                    var lo = (long)en.Value;
                    // enumFounded is reset for each entry and is at most 1, so the block below
                    // that appends the entry value in parentheses does not run.
                    var enumFounded = 0;
                    if ((lo & l) != 0)
                    {
                        if (result != "")
                            result += " ";
                        result += en.ToString();
                        l &= ~lo;
                        enumFounded++;
                    }
                    if (enumFounded != 0 && enumFounded > 1)
                    {
                        // multiple bits representing each a different enum value
                        result += " (";
                        result += lo;
                        result += ")";
                    }
                }

                // If every set bit was covered by some entry, the space-separated names are the
                // result; a value of 0 also lands here and returns "".
                if (l == 0)
                    return result;    // alle Flags gefunden

                if (result == "" && value == 0)
                    return "None";
                // Bits that no entry covers fall back to the raw value as at least 8 hex digits,
                // discarding any names collected so far.
                return string.Format("0x{0:X8}", (long)value);
            }

            // Hex output is zero-padded to the full width of the type. The casts truncate the
            // decimal toward zero and throw OverflowException when the value lies outside the
            // type's range.
            if (m_FormatHex)
            {
                switch (Type.GetTypeCode(m_Type))
                {
                    case TypeCode.SByte:
                        return ((sbyte)value).ToString("X2");
                    case TypeCode.Int16:
                        return ((Int16)value).ToString("X4");
                    case TypeCode.Int32:
                        return ((Int32)value).ToString("X8");
                    case TypeCode.Int64:
                        return ((Int64)value).ToString("X16");

                    case TypeCode.Byte:
                        return ((byte)value).ToString("X2");
                    case TypeCode.UInt16:
                        return ((UInt16)value).ToString("X4");
                    case TypeCode.UInt32:
                        return ((UInt32)value).ToString("X8");
                    case TypeCode.UInt64:
                        return ((UInt64)value).ToString("X16");

                    // Float has no hex form, so a float parameter marked with 'h' throws here.
                    default:
                        throw new ArgumentException("Unbekannter Datentyp");
                }
            }

            return value.ToString(NumberFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// Parses text entered for this parameter: enum names for enum parameters, otherwise "0x"
        /// hex or an invariant-culture decimal.
        /// </summary>
        public decimal GetValue(string parameterString)
        {
            if (IsEnum)
                return GetEnumValue(parameterString);

            if (parameterString.StartsWith("0x"))
                return ParseHex(parameterString.Substring(2));

            return Convert.ToDecimal(parameterString, NumberFormatInfo.InvariantInfo);
        }

        private decimal ParseHex(string hex)
        {
            if (m_Type == typeof(Int64))
                return Convert.ToInt64(hex, 16);
            if (m_Type == typeof(UInt32) || m_Type == typeof(UInt64))
                return Convert.ToUInt64(hex, 16);
            return Convert.ToInt32(hex, 16);
        }

        /// <summary>
        /// Interpretiert den übergebenen String als Enumwert und gibt diesen zurück. Wird kein passender Name gefunden,
        /// wird der String als Zahl (dezimal oder hexadezimal mit "0x") interpretiert.
        /// </summary>
        /// <param name="enumString"></param>
        public decimal GetEnumValue(string enumString)
        {
            if (IsEnum)
            {
                foreach (EnumValue en in m_Enums)
                {
                    // Names are compared case-insensitively with the invariant culture, and the
                    // first matching entry wins.
                    if (en.Discription.ToLower(CultureInfo.InvariantCulture) ==
                        enumString.ToLower(CultureInfo.InvariantCulture))
                    {
                        return en.Value;
                    }
                }
                // Text that is no name is tried as a number; a parse failure is swallowed so the
                // caller gets the "not found" ArgumentException below instead.
                try
                {
                    if (enumString.StartsWith("0x"))
                        return ParseHex(enumString.Substring(2));
                    return Convert.ToDecimal(enumString, NumberFormatInfo.InvariantInfo);
                }
                catch (Exception)
                {
                }
            }

            // Wert wurde nicht gefunden
            throw new ArgumentException(string.Format("Der Wert {0} wurde im CIFX-XML-File nicht gefunden", enumString));
        }

        /// <summary>
        /// Schreibt den übergebenen Wert an die übergebene Adresse und rückt den Zeiger weiter
        /// </summary>
        public unsafe void WriteToPointer(ref byte* pData, decimal value)
        {
            // The caller must supply a buffer with room for the type's size (1, 2, 4 or 8 bytes).
            // Values are written in machine byte order, and the pointer moves past them so
            // consecutive parameters can be packed.
            switch (Type.GetTypeCode(m_Type))
            {
                case TypeCode.SByte:
                    *(sbyte*)pData = (sbyte)value;
                    pData += 1;
                    break;
                case TypeCode.Int16:
                    *(Int16*)pData = (Int16)value;
                    pData += 2;
                    break;
                case TypeCode.Int32:
                    *(Int32*)pData = (Int32)value;
                    pData += 4;
                    break;
                case TypeCode.Int64:
                    *(Int64*)pData = (Int64)value;
                    pData += 8;
                    break;

                case TypeCode.Byte:
                    *pData = (byte)value;
                    pData += 1;
                    break;
                case TypeCode.UInt16:
                    *(UInt16*)pData = (UInt16)value;
                    pData += 2;
                    break;
                case TypeCode.UInt32:
                    *(UInt32*)pData = (UInt32)value;
                    pData += 4;
                    break;
                case TypeCode.UInt64:
                    *(UInt64*)pData = (UInt64)value;
                    pData += 8;
                    break;

                // Float is the only type that goes through Convert, since it cannot be written as
                // a raw integer cast of the decimal.
                case TypeCode.Single:
                    *(float*)pData = Convert.ToSingle(value);
                    pData += 4;
                    break;

                default:
                    throw new ArgumentException("Unbekannter Datentyp");
            }
        }

        /// <summary>
        /// Liest den Wert an der übergebenen Adresse gemäß dem Typ aus und rückt den Zeiger weiter.
        /// </summary>
        public unsafe decimal ReadFromPointer(ref byte* pData)
        {
            decimal retVal;
            switch (Type.GetTypeCode(m_Type))
            {
                case TypeCode.SByte:
                    retVal = *(sbyte*)pData;
                    pData += 1;
                    break;
                case TypeCode.Int16:
                    retVal = *(Int16*)pData;
                    pData += 2;
                    break;
                case TypeCode.Int32:
                    retVal = *(Int32*)pData;
                    pData += 4;
                    break;
                case TypeCode.Int64:
                    retVal = *(Int64*)pData;
                    pData += 8;
                    break;
                case TypeCode.Byte:
                    retVal = *pData;
                    pData += 1;
                    break;
                case TypeCode.UInt16:
                    retVal = *(UInt16*)pData;
                    pData += 2;
                    break;
                case TypeCode.UInt32:
                    retVal = *(UInt32*)pData;
                    pData += 4;
                    break;
                case TypeCode.UInt64:
                    // The eight bytes are read as Int64 and cast to UInt64; with default unchecked
                    // arithmetic this keeps the bit pattern, so values above Int64.MaxValue come
                    // back intact.
                    retVal = (UInt64)(*(Int64*)pData);
                    pData += 8;
                    break;
                case TypeCode.Single:
                    // NaN, infinities and floats beyond decimal's range make Convert.ToDecimal
                    // throw; they are read as 0 so the pointer still advances by 4 bytes.
                    try
                    {
                        retVal = Convert.ToDecimal(*(float*)pData);
                    }
                    catch (OverflowException)
                    {
                        retVal = 0;
                    }

                    pData += 4;
                    break;
                default:
                    throw new ArgumentException("Unbekannter Datentyp");
            }
            return retVal;
        }
    }
}
