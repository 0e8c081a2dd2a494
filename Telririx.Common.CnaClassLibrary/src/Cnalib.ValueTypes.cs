/*
 * Wraps device values of many types in small structs that pair the value with a validity flag, so
 * a reading can be held as "no data" as well as a number. Each wrapper's Valid method sets the
 * flag on the variable it is called on and returns a copy, so calls can be chained or assigned.
 * Scalar wrappers serialize the flag as a Valid attribute and the value as a child element. Their
 * ToString returns an empty string while invalid. Array wrappers mark every field XmlIgnore, and
 * on invalidation they reset the shared array's contents instead of replacing the array.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Telririx.Common.CnaClassLibrary
{
    public partial class Cnalib : INotifyPropertyChanged
    {
        /// <summary>
        /// Only FTS_IDLE has an explicit value, so the others are numbered 1 to 18 in declaration
        /// order; inserting or reordering a member renumbers every later one.
        /// </summary>
        public enum FileTransStatus
        {
            FTS_IDLE = 0,
            FTS_REQUEST_SEND,
            FTS_SENDING,
            FTS_SENT,
            FTS_WAIT_ANSWER,
            FTS_SUCCEEDED_SEND,
            FTS_FAILED_SEND,
            FTS_REQUEST_RECEIVE,
            FTS_WAIT_RECEIVE,
            FTS_RECEIVING,
            FTS_WAIT_RE_RECEIVE,
            FTS_RECEIVED,
            FTS_FAILED_RECEIVE,
            FTS_DATA_RED,
            FTS_REQUEST_CNU_SEND,
            FTS_REQUEST_CNU_RECEIVE,
            FTS_WAIT_CNU,
            FTS_SUCCEEDED_CNU,
            FTS_FAILED_CNU,
        };

        /// <summary>
        /// Being private, this callback type can only be named inside Cnalib.
        /// </summary>
        private delegate void UpdateCallBackCnaProc(int hint, int wparam, int lparam);
    }

    /// <summary>
    /// With XmlSerializer, m_valid becomes the Valid attribute and m_value the Value child element,
    /// while m_fource is not written at all.
    /// </summary>
    public struct CnaIntValue
    {
        [XmlAttribute("Valid")]
        public bool m_valid;

        /// <summary>
        /// Because it is excluded from XML, this flag comes back as false after deserialization
        /// whatever it held when saved.
        /// </summary>
        [XmlIgnore]
        public bool m_fource;

        [XmlElement("Value")]
        public int m_value;

        /// <summary>
        /// The struct is a value type, so the flag is set on the caller's variable and a separate
        /// copy is returned; changing the returned copy does not affect the original.
        /// </summary>
        public CnaIntValue Valid(bool valid)
        {
            m_valid = valid;
            return this;
        }

        /// <summary>
        /// An invalid value prints as an empty string, so for example m_value 42 with m_valid false
        /// gives "" and with m_valid true gives "42".
        /// </summary>
        public override string ToString()
        {
            if (!m_valid)
                return string.Empty;

            return m_value.ToString();
        }
    }

    public struct CnaUIntValue
    {
        [XmlAttribute("Valid")]
        public bool m_valid;

        [XmlIgnore]
        public bool m_fource;

        [XmlElement("Value")]
        public uint m_value;

        public CnaUIntValue Valid(bool valid)
        {
            m_valid = valid;
            return this;
        }

        public override string ToString()
        {
            if (!m_valid)
                return string.Empty;

            return m_value.ToString();
        }
    }

    public struct CnaShortValue
    {
        [XmlAttribute("Valid")]
        public bool m_valid;

        [XmlIgnore]
        public bool m_fource;

        [XmlElement("Value")]
        public short m_value;

        public CnaShortValue Valid(bool valid)
        {
            m_valid = valid;
            return this;
        }

        public override string ToString()
        {
            if (!m_valid)
                return string.Empty;

            return m_value.ToString();
        }
    }

    public struct CnaByteValue
    {
        [XmlAttribute("Valid")]
        public bool m_valid;

        [XmlIgnore]
        public bool m_fource;

        [XmlElement("Value")]
        public byte m_value;

        public CnaByteValue Valid(bool valid)
        {
            m_valid = valid;
            return this;
        }

        public override string ToString()
        {
            if (!m_valid)
                return string.Empty;

            return m_value.ToString();
        }
    }

    /// <summary>
    /// Every field is XmlIgnore, so this serializes as an empty element and the bytes are not
    /// persisted.
    /// </summary>
    public struct CnaByteArrayValue
    {
        [XmlIgnore]
        public bool m_valid;

        [XmlIgnore]
        public bool m_fource;

        [XmlIgnore]
        public byte[] m_value;

        public CnaByteArrayValue Valid(bool valid)
        {
            m_valid = valid;

            // Clearing sets every byte to zero but keeps the length. Copies of the struct share
            // the same array, so all of them see the zeroed data. A null array is left as null.
            if (!m_valid && m_value != null)
                Array.Clear(m_value, 0, m_value.Length);

            return this;
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }

    public struct CnaBoolValue
    {
        [XmlAttribute("Valid")]
        public bool m_valid;

        [XmlIgnore]
        public bool m_fource;

        [XmlElement("Value")]
        public bool m_value;

        public CnaBoolValue Valid(bool valid)
        {
            m_valid = valid;
            return this;
        }

        /// <summary>
        /// Boolean.ToString yields "True" or "False", so a valid false value prints "False", which
        /// differs from the empty text of an invalid one.
        /// </summary>
        public override string ToString()
        {
            if (!m_valid)
                return string.Empty;

            return m_value.ToString();
        }
    }

    public struct CnaBoolArrayValue
    {
        [XmlIgnore]
        public bool m_valid;

        [XmlIgnore]
        public bool m_fource;

        [XmlIgnore]
        public bool[] m_value;

        public CnaBoolArrayValue Valid(bool valid)
        {
            m_valid = valid;

            // Resets every element to false in place; as with the byte array, copies holding the
            // same reference are affected too.
            if (!m_valid && m_value != null)
                Array.Clear(m_value, 0, m_value.Length);

            return this;
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }

    public struct CnaAutoSetupStatusValue
    {
        [XmlAttribute("Valid")]
        public bool m_valid;

        [XmlIgnore]
        public bool m_fource;

        [XmlElement("Value")]
        public AutoSetupStatus m_value;

        public CnaAutoSetupStatusValue Valid(bool valid)
        {
            m_valid = valid;
            return this;
        }

        public override string ToString()
        {
            if (!m_valid)
                return string.Empty;

            return m_value.ToString();
        }
    }

    public struct CnaCameraPowerStatusValue
    {
        [XmlAttribute("Valid")]
        public bool m_valid;

        [XmlIgnore]
        public bool m_fource;

        [XmlElement("Value")]
        public CameraPowerStatus m_value;

        /// <summary>
        /// Serialized beside the status as a Data element, but ToString ignores it and prints only
        /// m_value.
        /// </summary>
        [XmlElement("Data")]
        public byte m_data;

        public CnaCameraPowerStatusValue Valid(bool valid)
        {
            m_valid = valid;
            return this;
        }

        public override string ToString()
        {
            if (!m_valid)
                return string.Empty;

            return m_value.ToString();
        }
    }

    public struct CnaDiagnosisStatusValue
    {
        [XmlAttribute("Valid")]
        public bool m_valid;

        [XmlIgnore]
        public bool m_fource;

        [XmlElement("Value")]
        public DiagnosisStatus m_value;

        public CnaDiagnosisStatusValue Valid(bool valid)
        {
            m_valid = valid;
            return this;
        }

        public override string ToString()
        {
            if (!m_valid)
                return string.Empty;

            return m_value.ToString();
        }
    }

    /// <summary>
    /// ToString returns an empty string whatever the fields hold. Both fields are XmlIgnore, so an
    /// element of this type carries no data in XML.
    /// </summary>
    public struct DiagnosisStatusValue
    {
        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Builds n entries that all carry the same status and detail, for example Repeat(s, 3, 2)
        /// gives two entries each holding s and 3. An n of 0 returns an empty array, and a negative
        /// n makes the array allocation throw.
        /// </summary>
        public static DiagnosisStatusValue[] Repeat(DiagnosisStatus status, byte detail, int n)
        {
            var l_array = new DiagnosisStatusValue[n];

            // Count() from LINQ equals the array length here, so the loop visits every element
            // exactly once.
            for (var ix = 0; ix < l_array.Count(); ++ix)
            {
                l_array[ix].m_status = status;
                l_array[ix].m_detail = detail;
            }

            return l_array;
        }

        [XmlIgnore]
        public DiagnosisStatus m_status;

        [XmlIgnore]
        public byte m_detail;
    }

    public struct CnaDiagnosisStatusArrayValue
    {
        [XmlIgnore]
        public bool m_valid;

        [XmlIgnore]
        public bool m_fource;

        [XmlIgnore]
        public DiagnosisStatusValue[] m_value;

        /// <summary>
        /// This struct is not serialized, because all of its fields are XmlIgnore.
        /// </summary>
        public CnaDiagnosisStatusArrayValue Valid(bool valid)
        {
            m_valid = valid;

            // On invalidation each entry is reset in place to DIAG_UNDEF with detail 0, rather
            // than cleared to the enum's zero value. The array itself and its length are kept.
            if (!m_valid && m_value != null)
            {
                for (var ix = 0; ix < m_value.Count(); ++ix)
                {
                    m_value[ix].m_status = DiagnosisStatus.DIAG_UNDEF;
                    m_value[ix].m_detail = 0;
                }
            }

            return this;
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }

    public struct CnaStringValue
    {
        [XmlAttribute("Valid")]
        public bool m_valid;

        [XmlIgnore]
        public bool m_fource;

        [XmlElement("Value")]
        public string m_value;

        public CnaStringValue Valid(bool valid)
        {
            m_valid = valid;
            return this;
        }

        public override string ToString()
        {
            if (!m_valid)
                return string.Empty;

            return m_value.ToString();
        }
    }

    public struct CnaMFormatVersionValue
    {
        [XmlAttribute("Valid")]
        public bool m_valid;

        [XmlIgnore]
        public bool m_fource;

        [XmlElement("Value")]
        public MultiFormatVersionType m_value;

        public CnaMFormatVersionValue Valid(bool valid)
        {
            m_valid = valid;
            return this;
        }

        /// <summary>
        /// Returns an empty string even when valid, so the version is never shown as text.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }
    }

    public struct MultiFormatValue
    {
        public override string ToString()
        {
            return string.Empty;
        }

        [XmlElement("Num")]
        public int m_num;

        [XmlElement("Name")]
        public string m_name;

        [XmlElement("Permission")]
        public MultiFormatPermissionLevel m_permission;
    }

    public struct CnaMultiFormatValue
    {
        [XmlAttribute("Valid")]
        public bool m_valid;

        [XmlIgnore]
        public bool m_fource;

        [XmlElement("Value")]
        public MultiFormatValue m_value;

        public CnaMultiFormatValue Valid(bool valid)
        {
            m_valid = valid;
            return this;
        }

        /// <summary>
        /// MultiFormatValue.ToString always returns an empty string, so this yields an empty string
        /// whether or not the value is valid.
        /// </summary>
        public override string ToString()
        {
            if (!m_valid)
                return string.Empty;

            return m_value.ToString();
        }
    }

    /// <summary>
    /// These fields carry no XML attributes, so XmlSerializer writes them as elements named after
    /// the fields themselves. Valid(false) only clears the flag and leaves the array entries as
    /// they are.
    /// </summary>
    public struct CnaMultiFormatArrayValue
    {
        public bool m_valid;

        public bool m_fource;

        public MultiFormatValue[] m_value;

        public CnaMultiFormatArrayValue Valid(bool valid)
        {
            m_valid = valid;
            return this;
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }

    public struct CnaRangeValue
    {
        [XmlAttribute("Valid")]
        public bool m_valid;

        [XmlIgnore]
        public bool m_fource;

        [XmlElement("Minimum")]
        public int m_min;

        [XmlElement("Maximum")]
        public int m_max;

        public CnaRangeValue Valid(bool valid)
        {
            m_valid = valid;
            return this;
        }

        /// <summary>
        /// Prints nothing even when valid. Callers needing the bounds must read m_min and m_max
        /// directly.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }
    }
}
