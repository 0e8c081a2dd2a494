/*
 * Holds part of the CnaValue state as bindable properties: plain bool flags, a broadcast-format
 * group, and wrapped values (CnaShortValue, CnaIntValue, CnaBoolValue and similar) for unit
 * identity, diagnosis readouts and the black, white, flare, detail and skin-detail settings. Each
 * non-auto setter stores its input and then calls NotifyChanged with the property's name, so every
 * assignment is reported, including one that repeats the current value. The wrapped-value setters
 * never assign the argument to the field; they copy its m_valid and m_value into the held field
 * and invert the field's m_fource. The Call and Tally setters also stop their timer and start it
 * again when the new value is true. XmlSerializer writes the XmlElement members and skips the
 * XmlIgnore ones, such as the reserve flags, tallies and diagnosis values.
 */
using System.Threading.Tasks;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Telririx.Common.CnaClassLibrary
{
    public partial class CnaValue : INotifyPropertyChanged
    {
        /// <summary>
        /// Runtime-only flag that stays out of saved XML. The setter has no equality check, so
        /// writing the value it already holds still reaches NotifyChanged.
        /// </summary>
        [XmlIgnore]
        public bool ReserveIrisMbActive
        {
            get
            {
                return this.m_reserveIrismbActive;
            }
            set
            {
                this.m_reserveIrismbActive = value;
                // The name is a string literal rather than nameof, so renaming the property does
                // not update it; the two have to be kept in step by hand.
                this.NotifyChanged("ReserveIrisMbActive");
            }
        }

        /// <summary>
        /// Auto-property with no NotifyChanged call, unlike ReserveIrisMbActive above it: assigning
        /// it reports nothing, and it is not serialized either.
        /// </summary>
        [XmlIgnore]
        public bool SentReserveIrisMbActive { get; set; }

        /// <summary>
        /// Follows the ReserveIrisMbActive pattern: store into m_parallel, then notify. There is no
        /// timer and no XML output.
        /// </summary>
        [XmlIgnore]
        public bool Parallel
        {
            get
            {
                return this.m_parallel;
            }
            set
            {
                this.m_parallel = value;
                this.NotifyChanged("Parallel");
            }
        }

        /// <summary>
        /// Excluded from XML like Parallel. It has its own field, so setting it leaves Parallel and
        /// SentReserveParallel untouched.
        /// </summary>
        [XmlIgnore]
        public bool ReserveParallel
        {
            get
            {
                return this.m_reserveParallel;
            }
            set
            {
                this.m_reserveParallel = value;
                this.NotifyChanged("ReserveParallel");
            }
        }

        /// <summary>
        /// Plain auto-property like SentReserveIrisMbActive, so writes to it raise no change
        /// notification.
        /// </summary>
        [XmlIgnore]
        public bool SentReserveParallel { get; set; }

        /// <summary>
        /// Excluded from XML. Besides storing and notifying, the setter drives m_callTimer, whose
        /// state follows the last value written.
        /// </summary>
        [XmlIgnore]
        public bool Call
        {
            get
            {
                return this.m_call;
            }
            set
            {
                this.m_call = value;
                // The field is written and reported before the timer is touched, so a handler
                // reached through NotifyChanged already sees the new m_call while m_callTimer is
                // still in its previous state.
                this.NotifyChanged("Call");
                // Stopping first means a true written while the timer runs starts it over instead
                // of leaving the earlier run going. A false written simply ends it.
                if (this.m_callTimer.IsEnabled)
                {
                    this.m_callTimer.Stop();
                }
                // Tests the field that was just set. Example: Call = true starts the timer; Call =
                // true again before it fires stops it and starts it again; Call = false leaves it
                // stopped. Writing false while it is already stopped skips both branches.
                if (this.m_call)
                {
                    this.m_callTimer.Start();
                }
            }
        }
        /// <summary>
        /// Uses the same store, notify, stop, start-if-true sequence as Call, driven by
        /// m_tallyRTimer. Each tally has its own timer field, so TallyR, TallyG and TallyY run
        /// separately.
        /// </summary>
        [XmlIgnore]
        public bool TallyR
        {
            get
            {
                return this.m_tallyR;
            }
            set
            {
                this.m_tallyR = value;
                this.NotifyChanged("TallyR");
                // Without this stop, a true written while m_tallyRTimer is already enabled would
                // go straight to Start with the earlier run still active.
                if (this.m_tallyRTimer.IsEnabled)
                {
                    this.m_tallyRTimer.Stop();
                }
                if (this.m_tallyR)
                {
                    this.m_tallyRTimer.Start();
                }
            }
        }
        /// <summary>
        /// The green tally repeats the TallyR sequence on m_tallyG and m_tallyGTimer. Writing true
        /// twice in a row restarts the timer rather than being ignored.
        /// </summary>
        [XmlIgnore]
        public bool TallyG
        {
            get
            {
                return this.m_tallyG;
            }
            set
            {
                this.m_tallyG = value;
                this.NotifyChanged("TallyG");
                if (this.m_tallyGTimer.IsEnabled)
                {
                    this.m_tallyGTimer.Stop();
                }
                if (this.m_tallyG)
                {
                    this.m_tallyGTimer.Start();
                }
            }
        }
        /// <summary>
        /// The yellow tally repeats the TallyR sequence on m_tallyY and m_tallyYTimer. Like the
        /// other tallies and Call, it is not serialized.
        /// </summary>
        [XmlIgnore]
        public bool TallyY
        {
            get
            {
                return this.m_tallyY;
            }
            set
            {
                this.m_tallyY = value;
                this.NotifyChanged("TallyY");
                if (this.m_tallyYTimer.IsEnabled)
                {
                    this.m_tallyYTimer.Stop();
                }
                if (this.m_tallyY)
                {
                    this.m_tallyYTimer.Start();
                }
            }
        }

        /// <summary>
        /// First of the serialized members. XmlSerializer writes it as an element and, when
        /// loading, assigns it through this setter, so reading a file also calls NotifyChanged.
        /// </summary>
        [XmlElement]
        public CHU_BloadCastFormatType BroadcastFormat
        {
            get
            {
                return this.m_broadcast_format;
            }
            set
            {
                this.m_broadcast_format = value;
                this.NotifyChanged("BroadcastFormat");
            }
        }

        /// <summary>
        /// The Bcf flags are separate bools. No setter here updates BroadcastFormat or another Bcf
        /// flag, so callers must keep the set consistent with each other.
        /// </summary>
        [XmlElement]
        public bool BcfPal
        {
            get
            {
                return this.m_bcf_pal;
            }
            set
            {
                this.m_bcf_pal = value;
                this.NotifyChanged("BcfPal");
            }
        }
        /// <summary>
        /// Serialized like BcfPal. The setter writes m_bcf_hd and reports it without checking any
        /// other Bcf flag.
        /// </summary>
        [XmlElement]
        public bool BcfHd
        {
            get
            {
                return this.m_bcf_hd;
            }
            set
            {
                this.m_bcf_hd = value;
                this.NotifyChanged("BcfHd");
            }
        }
        /// <summary>
        /// The name and its literal are used as they stand; changing either means changing the
        /// other, since NotifyChanged receives only the string.
        /// </summary>
        [XmlElement]
        public bool BcfEcsSEvsNew
        {
            get
            {
                return this.m_bcf_ecs_sevs_new;
            }
            set
            {
                this.m_bcf_ecs_sevs_new = value;
                this.NotifyChanged("BcfEcsSEvsNew");
            }
        }

        /// <summary>
        /// Independent bool stored in m_bcf_freq1000. It is separate from the wrapped
        /// CcuBcSystemFreq1000 further down, and neither setter touches the other.
        /// </summary>
        [XmlElement]
        public bool BcfFreq1000
        {
            get
            {
                return this.m_bcf_freq1000;
            }
            set
            {
                this.m_bcf_freq1000 = value;
                this.NotifyChanged("BcfFreq1000");
            }
        }

        /// <summary>
        /// Stored as a byte, so only 0 to 255 fit. A wider integer must be cast by the caller, and
        /// an unchecked cast wraps: 300 becomes 44.
        /// </summary>
        [XmlElement]
        public byte BcfFrameFreq
        {
            get
            {
                return this.m_bcf_frame_freq;
            }
            set
            {
                this.m_bcf_frame_freq = value;
                this.NotifyChanged("BcfFrameFreq");
            }
        }
        /// <summary>
        /// Another independent serialized Bcf bool. It is not cross-checked against BcfFrameFreq or
        /// BcfH540.
        /// </summary>
        [XmlElement]
        public bool BcfProgressive
        {
            get
            {
                return this.m_bcf_progressive;
            }
            set
            {
                this.m_bcf_progressive = value;
                this.NotifyChanged("BcfProgressive");
            }
        }

        /// <summary>
        /// Serialized bool stored in m_bcf_h540. Like the other Bcf flags, it notifies on every
        /// write, even an unchanged one.
        /// </summary>
        [XmlElement]
        public bool BcfH540
        {
            get
            {
                return this.m_bcf_h540;
            }
            set
            {
                this.m_bcf_h540 = value;
                this.NotifyChanged("BcfH540");
            }
        }

        /// <summary>
        /// First wrapped value. The setter copies two members and flips a third instead of
        /// assigning the argument to the field. Example: with m_fource false, assigning valid true
        /// and value true leaves the field valid true, value true, m_fource true. Assigning the
        /// same argument again keeps valid and value but sets m_fource back to false.
        /// </summary>
        [XmlElement]
        public CnaBoolValue CcuBcSystemFreq1000
        {
            get
            {
                return this.m_ccu_bc_system_freq1000;
            }
            set
            {
                // Only the argument's m_valid and m_value are read. Any m_fource the argument
                // carries is ignored.
                this.m_ccu_bc_system_freq1000.m_valid = value.m_valid;
                // The inversion reads the field's own current flag, not the incoming one, so its
                // result depends only on how many times this setter has run.
                this.m_ccu_bc_system_freq1000.m_fource = !this.m_ccu_bc_system_freq1000.m_fource;
                this.m_ccu_bc_system_freq1000.m_value = value.m_value;
                // The notification comes after all three members are written, so a handler reading
                // CcuBcSystemFreq1000 sees valid, m_fource and value already updated together.
                this.NotifyChanged("CcuBcSystemFreq1000");
            }
        }
        /// <summary>
        /// Serialized CnaShortValue with the same copy-and-flip setter as CcuBcSystemFreq1000. The
        /// flag flips even when the new value equals the old.
        /// </summary>
        [XmlElement]
        public CnaShortValue ExtModelCode
        {
            get
            {
                return this.m_ext_model_code;
            }
            set
            {
                this.m_ext_model_code.m_valid = value.m_valid;
                this.m_ext_model_code.m_fource = !this.m_ext_model_code.m_fource;
                this.m_ext_model_code.m_value = value.m_value;
                this.NotifyChanged("ExtModelCode");
            }
        }
        /// <summary>
        /// The Chu and Ccu members come in pairs. They share the setter shape but use separate
        /// fields, so assigning one side never changes the other.
        /// </summary>
        [XmlElement]
        public CnaShortValue ChuName
        {
            get
            {
                return this.m_chu_name;
            }
            set
            {
                this.m_chu_name.m_valid = value.m_valid;
                this.m_chu_name.m_fource = !this.m_chu_name.m_fource;
                this.m_chu_name.m_value = value.m_value;
                this.NotifyChanged("ChuName");
            }
        }

        /// <summary>
        /// The Ccu counterpart of ChuName. It is written into m_ccu_name and reported under
        /// "CcuName".
        /// </summary>
        [XmlElement]
        public CnaShortValue CcuName
        {
            get
            {
                return this.m_ccu_name;
            }
            set
            {
                this.m_ccu_name.m_valid = value.m_valid;
                this.m_ccu_name.m_fource = !this.m_ccu_name.m_fource;
                this.m_ccu_name.m_value = value.m_value;
                this.NotifyChanged("CcuName");
            }
        }
        /// <summary>
        /// CnaIntValue, serialized. The m_value copied in is whatever the argument holds; no range
        /// check is made here.
        /// </summary>
        [XmlElement]
        public CnaIntValue CcuCameraNo
        {
            get
            {
                return this.m_ccuCameraNo;
            }
            set
            {
                this.m_ccuCameraNo.m_valid = value.m_valid;
                this.m_ccuCameraNo.m_fource = !this.m_ccuCameraNo.m_fource;
                this.m_ccuCameraNo.m_value = value.m_value;
                this.NotifyChanged("CcuCameraNo");
            }
        }
        /// <summary>
        /// The Chu side of the camera number pair. Its m_fource toggles on its own, separate from
        /// CcuCameraNo.
        /// </summary>
        [XmlElement]
        public CnaIntValue ChuCameraNo
        {
            get
            {
                return this.m_chuCameraNo;
            }
            set
            {
                this.m_chuCameraNo.m_valid = value.m_valid;
                this.m_chuCameraNo.m_fource = !this.m_chuCameraNo.m_fource;
                this.m_chuCameraNo.m_value = value.m_value;
                this.NotifyChanged("ChuCameraNo");
            }
        }
        /// <summary>
        /// From here down to ChuAnOperaitonHours every readout is XmlIgnore, so none of them
        /// reaches saved XML; they change only through these setters.
        /// </summary>
        [XmlIgnore]
        public CnaDiagnosisStatusArrayValue CcuDiagnosisStatus
        {
            get
            {
                return this.m_ccuDiagnosisStatus;
            }
            set
            {
                this.m_ccuDiagnosisStatus.m_valid = value.m_valid;
                this.m_ccuDiagnosisStatus.m_fource = !this.m_ccuDiagnosisStatus.m_fource;
                this.m_ccuDiagnosisStatus.m_value = value.m_value;
                this.NotifyChanged("CcuDiagnosisStatus");
            }
        }

        /// <summary>
        /// Chu counterpart of CcuDiagnosisStatus, with the same copy-and-flip setter over a
        /// CnaDiagnosisStatusArrayValue.
        /// </summary>
        [XmlIgnore]
        public CnaDiagnosisStatusArrayValue ChuDiagnosisStatus
        {
            get
            {
                return this.m_chuDiagnosisStatus;
            }
            set
            {
                this.m_chuDiagnosisStatus.m_valid = value.m_valid;
                this.m_chuDiagnosisStatus.m_fource = !this.m_chuDiagnosisStatus.m_fource;
                this.m_chuDiagnosisStatus.m_value = value.m_value;
                this.NotifyChanged("ChuDiagnosisStatus");
            }
        }

        /// <summary>
        /// Uses the single-value CnaDiagnosisStatusValue type, unlike CcuDiagnosisStatus above. The
        /// setter logic is the same.
        /// </summary>
        [XmlIgnore]
        public CnaDiagnosisStatusValue CcuCableDiagnosisStatus
        {
            get
            {
                return this.m_ccuCableDiagnosisStatus;
            }
            set
            {
                this.m_ccuCableDiagnosisStatus.m_valid = value.m_valid;
                this.m_ccuCableDiagnosisStatus.m_fource = !this.m_ccuCableDiagnosisStatus.m_fource;
                this.m_ccuCableDiagnosisStatus.m_value = value.m_value;
                this.NotifyChanged("CcuCableDiagnosisStatus");
            }
        }
        /// <summary>
        /// Chu side of the cable status pair. It is kept in m_chuCableDiagnosisStatus and reported
        /// separately.
        /// </summary>
        [XmlIgnore]
        public CnaDiagnosisStatusValue ChuCableDiagnosisStatus
        {
            get
            {
                return this.m_chuCableDiagnosisStatus;
            }
            set
            {
                this.m_chuCableDiagnosisStatus.m_valid = value.m_valid;
                this.m_chuCableDiagnosisStatus.m_fource = !this.m_chuCableDiagnosisStatus.m_fource;
                this.m_chuCableDiagnosisStatus.m_value = value.m_value;
                this.NotifyChanged("ChuCableDiagnosisStatus");
            }
        }

        /// <summary>
        /// CnaStringValue readout excluded from XML. m_valid and m_value are taken from the
        /// argument as given, with no check on the string.
        /// </summary>
        [XmlIgnore]
        public CnaStringValue CcuSystemSoftVersion
        {
            get
            {
                return this.m_ccuSystemSoftVersion;
            }
            set
            {
                this.m_ccuSystemSoftVersion.m_valid = value.m_valid;
                this.m_ccuSystemSoftVersion.m_fource = !this.m_ccuSystemSoftVersion.m_fource;
                this.m_ccuSystemSoftVersion.m_value = value.m_value;
                this.NotifyChanged("CcuSystemSoftVersion");
            }
        }
        /// <summary>
        /// Chu side of the software readout pair. The flag on m_chuSystemSoftVersion is inverted on
        /// each assignment.
        /// </summary>
        [XmlIgnore]
        public CnaStringValue ChuSystemSoftVersion
        {
            get
            {
                return this.m_chuSystemSoftVersion;
            }
            set
            {
                this.m_chuSystemSoftVersion.m_valid = value.m_valid;
                this.m_chuSystemSoftVersion.m_fource = !this.m_chuSystemSoftVersion.m_fource;
                this.m_chuSystemSoftVersion.m_value = value.m_value;
                this.NotifyChanged("ChuSystemSoftVersion");
            }
        }
        /// <summary>
        /// CnaUIntValue readout. Its payload type differs from the CnaIntValue counters below, but
        /// the setter does the same three writes.
        /// </summary>
        [XmlIgnore]
        public CnaUIntValue CcuSystemSerialNo
        {
            get
            {
                return this.m_ccuSystemSerialNo;
            }
            set
            {
                this.m_ccuSystemSerialNo.m_valid = value.m_valid;
                this.m_ccuSystemSerialNo.m_fource = !this.m_ccuSystemSerialNo.m_fource;
                this.m_ccuSystemSerialNo.m_value = value.m_value;
                this.NotifyChanged("CcuSystemSerialNo");
            }
        }
        /// <summary>
        /// Chu counterpart of CcuSystemSerialNo. Assignments here never change the Ccu field.
        /// </summary>
        [XmlIgnore]
        public CnaUIntValue ChuSystemSerialNo
        {
            get
            {
                return this.m_chuSystemSerialNo;
            }
            set
            {
                this.m_chuSystemSerialNo.m_valid = value.m_valid;
                this.m_chuSystemSerialNo.m_fource = !this.m_chuSystemSerialNo.m_fource;
                this.m_chuSystemSerialNo.m_value = value.m_value;
                this.NotifyChanged("ChuSystemSerialNo");
            }
        }
        /// <summary>
        /// The property, the field and the NotifyChanged literal all use the same spelling.
        /// Correcting it in one place means changing all three.
        /// </summary>
        [XmlIgnore]
        public CnaIntValue CcuOperaitonHours
        {
            get
            {
                return this.m_ccuOperaitonHours;
            }
            set
            {
                this.m_ccuOperaitonHours.m_valid = value.m_valid;
                this.m_ccuOperaitonHours.m_fource = !this.m_ccuOperaitonHours.m_fource;
                this.m_ccuOperaitonHours.m_value = value.m_value;
                this.NotifyChanged("CcuOperaitonHours");
            }
        }
        /// <summary>
        /// Chu side of the hour counter pair, also a CnaIntValue and also excluded from XML.
        /// </summary>
        [XmlIgnore]
        public CnaIntValue ChuOperaitonHours
        {
            get
            {
                return this.m_chuOperaitonHours;
            }
            set
            {
                this.m_chuOperaitonHours.m_valid = value.m_valid;
                this.m_chuOperaitonHours.m_fource = !this.m_chuOperaitonHours.m_fource;
                this.m_chuOperaitonHours.m_value = value.m_value;
                this.NotifyChanged("ChuOperaitonHours");
            }
        }
        /// <summary>
        /// Unlike the two CnaIntValue hour counters above, this one is a CnaShortValue. Anything
        /// assigned must already fit that wrapper.
        /// </summary>
        [XmlIgnore]
        public CnaShortValue ChuAnOperaitonHours
        {
            get
            {
                return this.m_chuAnOperaitonHours;
            }
            set
            {
                this.m_chuAnOperaitonHours.m_valid = value.m_valid;
                this.m_chuAnOperaitonHours.m_fource = !this.m_chuAnOperaitonHours.m_fource;
                this.m_chuAnOperaitonHours.m_value = value.m_value;
                this.NotifyChanged("ChuAnOperaitonHours");
            }
        }


        /// <summary>
        /// Start of the serialized black group. R, G, B and Master each copy valid and value, flip
        /// their own m_fource, then notify.
        /// </summary>
        [XmlElement]
        public CnaShortValue BlackR
        {
            get
            {
                return this.m_black_R;
            }
            set
            {
                this.m_black_R.m_valid = value.m_valid;
                this.m_black_R.m_fource = !this.m_black_R.m_fource;
                this.m_black_R.m_value = value.m_value;
                this.NotifyChanged("BlackR");
            }
        }
        /// <summary>
        /// Green black level. Its field and flag are separate from BlackR and BlackB, so the three
        /// channels toggle independently.
        /// </summary>
        [XmlElement]
        public CnaShortValue BlackG
        {
            get
            {
                return this.m_black_G;
            }
            set
            {
                this.m_black_G.m_valid = value.m_valid;
                this.m_black_G.m_fource = !this.m_black_G.m_fource;
                this.m_black_G.m_value = value.m_value;
                this.NotifyChanged("BlackG");
            }
        }
        /// <summary>
        /// Blue black level, the same pattern as BlackR.
        /// </summary>
        [XmlElement]
        public CnaShortValue BlackB
        {
            get
            {
                return this.m_black_B;
            }
            set
            {
                this.m_black_B.m_valid = value.m_valid;
                this.m_black_B.m_fource = !this.m_black_B.m_fource;
                this.m_black_B.m_value = value.m_value;
                this.NotifyChanged("BlackB");
            }
        }
        /// <summary>
        /// BlackMaster is serialized along with the three colour channels. Setting it does not
        /// change BlackR, BlackG or BlackB.
        /// </summary>
        [XmlElement]
        public CnaShortValue BlackMaster
        {
            get
            {
                return this.m_black_Master;
            }
            set
            {
                this.m_black_Master.m_valid = value.m_valid;
                this.m_black_Master.m_fource = !this.m_black_Master.m_fource;
                this.m_black_Master.m_value = value.m_value;
                this.NotifyChanged("BlackMaster");
            }
        }
        /// <summary>
        /// CnaAutoSetupStatusValue kept out of XML, unlike the four black levels above, so saving
        /// and loading leave it as it is.
        /// </summary>
        [XmlIgnore]
        public CnaAutoSetupStatusValue BlackABB
        {
            get
            {
                return this.m_black_ABB;
            }
            set
            {
                this.m_black_ABB.m_valid = value.m_valid;
                this.m_black_ABB.m_fource = !this.m_black_ABB.m_fource;
                this.m_black_ABB.m_value = value.m_value;
                this.NotifyChanged("BlackABB");
            }
        }

        /// <summary>
        /// Start of the white group. R, G and B are serialized; the members from WhiteMaster to
        /// WhiteAWB are not.
        /// </summary>
        [XmlElement]
        public CnaShortValue WhiteR
        {
            get
            {
                return this.m_white_R;
            }
            set
            {
                this.m_white_R.m_valid = value.m_valid;
                this.m_white_R.m_fource = !this.m_white_R.m_fource;
                this.m_white_R.m_value = value.m_value;
                this.NotifyChanged("WhiteR");
            }
        }
        /// <summary>
        /// Green white level, serialized, with its own m_fource flag.
        /// </summary>
        [XmlElement]
        public CnaShortValue WhiteG
        {
            get
            {
                return this.m_white_G;
            }
            set
            {
                this.m_white_G.m_valid = value.m_valid;
                this.m_white_G.m_fource = !this.m_white_G.m_fource;
                this.m_white_G.m_value = value.m_value;
                this.NotifyChanged("WhiteG");
            }
        }
        /// <summary>
        /// Blue white level, serialized, with the same copy-and-flip setter.
        /// </summary>
        [XmlElement]
        public CnaShortValue WhiteB
        {
            get
            {
                return this.m_white_B;
            }
            set
            {
                this.m_white_B.m_valid = value.m_valid;
                this.m_white_B.m_fource = !this.m_white_B.m_fource;
                this.m_white_B.m_value = value.m_value;
                this.NotifyChanged("WhiteB");
            }
        }
        /// <summary>
        /// Marked XmlIgnore, unlike BlackMaster and WhiteR to WhiteB, so its value is not written
        /// to or read from XML.
        /// </summary>
        [XmlIgnore]
        public CnaShortValue WhiteMaster
        {
            get
            {
                return this.m_white_Master;
            }
            set
            {
                this.m_white_Master.m_valid = value.m_valid;
                this.m_white_Master.m_fource = !this.m_white_Master.m_fource;
                this.m_white_Master.m_value = value.m_value;
                this.NotifyChanged("WhiteMaster");
            }
        }

        /// <summary>
        /// Not serialized. It is written independently of WhiteColortempCTemp, and neither setter
        /// touches the other.
        /// </summary>
        [XmlIgnore]
        public CnaShortValue WhiteColortempBalance
        {
            get
            {
                return this.m_white_ColortempBalance;
            }
            set
            {
                this.m_white_ColortempBalance.m_valid = value.m_valid;
                this.m_white_ColortempBalance.m_fource = !this.m_white_ColortempBalance.m_fource;
                this.m_white_ColortempBalance.m_value = value.m_value;
                this.NotifyChanged("WhiteColortempBalance");
            }
        }
        /// <summary>
        /// Colour temperature value excluded from XML. It follows the shared setter shape over a
        /// CnaShortValue.
        /// </summary>
        [XmlIgnore]
        public CnaShortValue WhiteColortempCTemp
        {
            get
            {
                return this.m_white_ColortempCTemp;
            }
            set
            {
                this.m_white_ColortempCTemp.m_valid = value.m_valid;
                this.m_white_ColortempCTemp.m_fource = !this.m_white_ColortempCTemp.m_fource;
                this.m_white_ColortempCTemp.m_value = value.m_value;
                this.NotifyChanged("WhiteColortempCTemp");
            }
        }
        /// <summary>
        /// Auto-setup status for the white group, excluded from XML like BlackABB.
        /// </summary>
        [XmlIgnore]
        public CnaAutoSetupStatusValue WhiteAWB
        {
            get
            {
                return this.m_white_AWB;
            }
            set
            {
                this.m_white_AWB.m_valid = value.m_valid;
                this.m_white_AWB.m_fource = !this.m_white_AWB.m_fource;
                this.m_white_AWB.m_value = value.m_value;
                this.NotifyChanged("WhiteAWB");
            }
        }
        /// <summary>
        /// CnaBoolValue that is serialized, unlike the other white members after WhiteB. Its
        /// m_value is a flag carried in the same wrapper shape.
        /// </summary>
        [XmlElement]
        public CnaBoolValue WhiteATWOn
        {
            get
            {
                return this.m_white_ATW_on;
            }
            set
            {
                this.m_white_ATW_on.m_valid = value.m_valid;
                this.m_white_ATW_on.m_fource = !this.m_white_ATW_on.m_fource;
                this.m_white_ATW_on.m_value = value.m_value;
                this.NotifyChanged("WhiteATWOn");
            }
        }

        /// <summary>
        /// Start of the serialized flare group: three colour levels, a master level and an on flag,
        /// each in its own field.
        /// </summary>
        [XmlElement]
        public CnaShortValue FlareR
        {
            get
            {
                return this.m_flare_R;
            }
            set
            {
                this.m_flare_R.m_valid = value.m_valid;
                this.m_flare_R.m_fource = !this.m_flare_R.m_fource;
                this.m_flare_R.m_value = value.m_value;
                this.NotifyChanged("FlareR");
            }
        }
        [XmlElement]
        public CnaShortValue FlareG
        {
            get
            {
                return this.m_flare_G;
            }
            set
            {
                this.m_flare_G.m_valid = value.m_valid;
                this.m_flare_G.m_fource = !this.m_flare_G.m_fource;
                this.m_flare_G.m_value = value.m_value;
                this.NotifyChanged("FlareG");
            }
        }
        /// <summary>
        /// Blue flare level. Each flare setter flips only its own m_fource.
        /// </summary>
        [XmlElement]
        public CnaShortValue FlareB
        {
            get
            {
                return this.m_flare_B;
            }
            set
            {
                this.m_flare_B.m_valid = value.m_valid;
                this.m_flare_B.m_fource = !this.m_flare_B.m_fource;
                this.m_flare_B.m_value = value.m_value;
                this.NotifyChanged("FlareB");
            }
        }
        /// <summary>
        /// Serialized like the colour channels. Assigning it leaves FlareR, FlareG and FlareB
        /// unchanged.
        /// </summary>
        [XmlElement]
        public CnaShortValue FlareMaster
        {
            get
            {
                return this.m_flare_master;
            }
            set
            {
                this.m_flare_master.m_valid = value.m_valid;
                this.m_flare_master.m_fource = !this.m_flare_master.m_fource;
                this.m_flare_master.m_value = value.m_value;
                this.NotifyChanged("FlareMaster");
            }
        }
        /// <summary>
        /// The flare switch is a separate CnaBoolValue. Writing it does not alter the flare levels,
        /// and writing a level does not change it.
        /// </summary>
        [XmlElement]
        public CnaBoolValue FlareOn
        {
            get
            {
                return this.m_flare_on;
            }
            set
            {
                this.m_flare_on.m_valid = value.m_valid;
                this.m_flare_on.m_fource = !this.m_flare_on.m_fource;
                this.m_flare_on.m_value = value.m_value;
                this.NotifyChanged("FlareOn");
            }
        }

        /// <summary>
        /// Start of the serialized detail group. Every member below copies valid and value, inverts
        /// its own flag and notifies under its exact name.
        /// </summary>
        [XmlElement]
        public CnaShortValue DetailLevel
        {
            get
            {
                return this.m_detail_level;
            }
            set
            {
                this.m_detail_level.m_valid = value.m_valid;
                this.m_detail_level.m_fource = !this.m_detail_level.m_fource;
                this.m_detail_level.m_value = value.m_value;
                this.NotifyChanged("DetailLevel");
            }
        }
        [XmlElement]
        public CnaShortValue DetailLimiter
        {
            get
            {
                return this.m_detail_limiter;
            }
            set
            {
                this.m_detail_limiter.m_valid = value.m_valid;
                this.m_detail_limiter.m_fource = !this.m_detail_limiter.m_fource;
                this.m_detail_limiter.m_value = value.m_value;
                this.NotifyChanged("DetailLimiter");
            }
        }
        [XmlElement]
        public CnaShortValue DetailCrispening
        {
            get
            {
                return this.m_detail_crispening;
            }
            set
            {
                this.m_detail_crispening.m_valid = value.m_valid;
                this.m_detail_crispening.m_fource = !this.m_detail_crispening.m_fource;
                this.m_detail_crispening.m_value = value.m_value;
                this.NotifyChanged("DetailCrispening");
            }
        }
        /// <summary>
        /// Pairs by name with DetailLevelDepOn further down. The two use separate fields, so
        /// neither setter changes the other.
        /// </summary>
        [XmlElement]
        public CnaShortValue DetailLevelDep
        {
            get
            {
                return this.m_detail_level_dep;
            }
            set
            {
                this.m_detail_level_dep.m_valid = value.m_valid;
                this.m_detail_level_dep.m_fource = !this.m_detail_level_dep.m_fource;
                this.m_detail_level_dep.m_value = value.m_value;
                this.NotifyChanged("DetailLevelDep");
            }
        }
        [XmlElement]
        public CnaShortValue DetailHvRatio
        {
            get
            {
                return this.m_detail_hv_ratio;
            }
            set
            {
                this.m_detail_hv_ratio.m_valid = value.m_valid;
                this.m_detail_hv_ratio.m_fource = !this.m_detail_hv_ratio.m_fource;
                this.m_detail_hv_ratio.m_value = value.m_value;
                this.NotifyChanged("DetailHvRatio");
            }
        }
        [XmlElement]
        public CnaShortValue DetailFrequency
        {
            get
            {
                return this.m_detail_frequency;
            }
            set
            {
                this.m_detail_frequency.m_valid = value.m_valid;
                this.m_detail_frequency.m_fource = !this.m_detail_frequency.m_fource;
                this.m_detail_frequency.m_value = value.m_value;
                this.NotifyChanged("DetailFrequency");
            }
        }
        [XmlElement]
        public CnaShortValue DetailMixRatio
        {
            get
            {
                return this.m_detail_mix_ratio;
            }
            set
            {
                this.m_detail_mix_ratio.m_valid = value.m_valid;
                this.m_detail_mix_ratio.m_fource = !this.m_detail_mix_ratio.m_fource;
                this.m_detail_mix_ratio.m_value = value.m_value;
                this.NotifyChanged("DetailMixRatio");
            }
        }
        [XmlElement]
        public CnaShortValue DetailDetailComb
        {
            get
            {
                return this.m_detail_detail_comb;
            }
            set
            {
                this.m_detail_detail_comb.m_valid = value.m_valid;
                this.m_detail_detail_comb.m_fource = !this.m_detail_detail_comb.m_fource;
                this.m_detail_detail_comb.m_value = value.m_value;
                this.NotifyChanged("DetailDetailComb");
            }
        }
        /// <summary>
        /// The white and black limiters are separate values from DetailLimiter above, each with its
        /// own field and notification.
        /// </summary>
        [XmlElement]
        public CnaShortValue DetailWLimiter
        {
            get
            {
                return this.m_detail_w_limiter;
            }
            set
            {
                this.m_detail_w_limiter.m_valid = value.m_valid;
                this.m_detail_w_limiter.m_fource = !this.m_detail_w_limiter.m_fource;
                this.m_detail_w_limiter.m_value = value.m_value;
                this.NotifyChanged("DetailWLimiter");
            }
        }
        [XmlElement]
        public CnaShortValue DetailBLimiter
        {
            get
            {
                return this.m_detail_b_limiter;
            }
            set
            {
                this.m_detail_b_limiter.m_valid = value.m_valid;
                this.m_detail_b_limiter.m_fource = !this.m_detail_b_limiter.m_fource;
                this.m_detail_b_limiter.m_value = value.m_value;
                this.NotifyChanged("DetailBLimiter");
            }
        }
        [XmlElement]
        public CnaShortValue DetailFine
        {
            get
            {
                return this.m_detail_fine;
            }
            set
            {
                this.m_detail_fine.m_valid = value.m_valid;
                this.m_detail_fine.m_fource = !this.m_detail_fine.m_fource;
                this.m_detail_fine.m_value = value.m_value;
                this.NotifyChanged("DetailFine");
            }
        }
        /// <summary>
        /// Pairs by name with DetailKneeApertureOn below. The value and the switch are stored and
        /// flagged independently.
        /// </summary>
        [XmlElement]
        public CnaShortValue DetailKneeAperture
        {
            get
            {
                return this.m_detail_knee_aperture;
            }
            set
            {
                this.m_detail_knee_aperture.m_valid = value.m_valid;
                this.m_detail_knee_aperture.m_fource = !this.m_detail_knee_aperture.m_fource;
                this.m_detail_knee_aperture.m_value = value.m_value;
                this.NotifyChanged("DetailKneeAperture");
            }
        }

        /// <summary>
        /// Start of the detail switches, all CnaBoolValue and serialized. Writing one flips only
        /// that switch's m_fource.
        /// </summary>
        [XmlElement]
        public CnaBoolValue DetailLevelDepOn
        {
            get
            {
                return this.m_detail_level_dep_on;
            }
            set
            {
                this.m_detail_level_dep_on.m_valid = value.m_valid;
                this.m_detail_level_dep_on.m_fource = !this.m_detail_level_dep_on.m_fource;
                this.m_detail_level_dep_on.m_value = value.m_value;
                this.NotifyChanged("DetailLevelDepOn");
            }
        }
        /// <summary>
        /// Serialized switch. It does not clear or change any detail level value when written.
        /// </summary>
        [XmlElement]
        public CnaBoolValue DetailOn
        {
            get
            {
                return this.m_detail_on;
            }
            set
            {
                this.m_detail_on.m_valid = value.m_valid;
                this.m_detail_on.m_fource = !this.m_detail_on.m_fource;
                this.m_detail_on.m_value = value.m_value;
                this.NotifyChanged("DetailOn");
            }
        }
        [XmlElement]
        public CnaBoolValue DetailKneeApertureOn
        {
            get
            {
                return this.m_detail_knee_aperture_on;
            }
            set
            {
                this.m_detail_knee_aperture_on.m_valid = value.m_valid;
                this.m_detail_knee_aperture_on.m_fource = !this.m_detail_knee_aperture_on.m_fource;
                this.m_detail_knee_aperture_on.m_value = value.m_value;
                this.NotifyChanged("DetailKneeApertureOn");
            }
        }
        /// <summary>
        /// The last detail switch. Like the others, it notifies even when the written value equals
        /// the stored one.
        /// </summary>
        [XmlElement]
        public CnaBoolValue DetailFineDetailOn
        {
            get
            {
                return this.m_detail_fine_detail_on;
            }
            set
            {
                this.m_detail_fine_detail_on.m_valid = value.m_valid;
                this.m_detail_fine_detail_on.m_fource = !this.m_detail_fine_detail_on.m_fource;
                this.m_detail_fine_detail_on.m_value = value.m_value;
                this.NotifyChanged("DetailFineDetailOn");
            }
        }

        /// <summary>
        /// The skin-detail settings come in three numbered channels, each with level, phase, width
        /// and saturation. All twelve are serialized and have separate fields, so channel 1 writes
        /// never reach channel 2 or 3.
        /// </summary>
        [XmlElement]
        public CnaShortValue Skindetail1Level
        {
            get
            {
                return this.m_skindetail1_level;
            }
            set
            {
                this.m_skindetail1_level.m_valid = value.m_valid;
                this.m_skindetail1_level.m_fource = !this.m_skindetail1_level.m_fource;
                this.m_skindetail1_level.m_value = value.m_value;
                this.NotifyChanged("Skindetail1Level");
            }
        }
        [XmlElement]
        public CnaShortValue Skindetail2Level
        {
            get
            {
                return this.m_skindetail2_level;
            }
            set
            {
                this.m_skindetail2_level.m_valid = value.m_valid;
                this.m_skindetail2_level.m_fource = !this.m_skindetail2_level.m_fource;
                this.m_skindetail2_level.m_value = value.m_value;
                this.NotifyChanged("Skindetail2Level");
            }
        }
        [XmlElement]
        public CnaShortValue Skindetail3Level
        {
            get
            {
                return this.m_skindetail3_level;
            }
            set
            {
                this.m_skindetail3_level.m_valid = value.m_valid;
                this.m_skindetail3_level.m_fource = !this.m_skindetail3_level.m_fource;
                this.m_skindetail3_level.m_value = value.m_value;
                this.NotifyChanged("Skindetail3Level");
            }
        }
        /// <summary>
        /// Phase values for the three channels. They use the shared setter shape and are checked
        /// against no range here.
        /// </summary>
        [XmlElement]
        public CnaShortValue Skindetail1Phase
        {
            get
            {
                return this.m_skindetail1_phase;
            }
            set
            {
                this.m_skindetail1_phase.m_valid = value.m_valid;
                this.m_skindetail1_phase.m_fource = !this.m_skindetail1_phase.m_fource;
                this.m_skindetail1_phase.m_value = value.m_value;
                this.NotifyChanged("Skindetail1Phase");
            }
        }
        [XmlElement]
        public CnaShortValue Skindetail2Phase
        {
            get
            {
                return this.m_skindetail2_phase;
            }
            set
            {
                this.m_skindetail2_phase.m_valid = value.m_valid;
                this.m_skindetail2_phase.m_fource = !this.m_skindetail2_phase.m_fource;
                this.m_skindetail2_phase.m_value = value.m_value;
                this.NotifyChanged("Skindetail2Phase");
            }
        }
        [XmlElement]
        public CnaShortValue Skindetail3Phase
        {
            get
            {
                return this.m_skindetail3_phase;
            }
            set
            {
                this.m_skindetail3_phase.m_valid = value.m_valid;
                this.m_skindetail3_phase.m_fource = !this.m_skindetail3_phase.m_fource;
                this.m_skindetail3_phase.m_value = value.m_value;
                this.NotifyChanged("Skindetail3Phase");
            }
        }
        /// <summary>
        /// Width values per channel, serialized and independent of the phase and level values.
        /// </summary>
        [XmlElement]
        public CnaShortValue Skindetail1Width
        {
            get
            {
                return this.m_skindetail1_width;
            }
            set
            {
                this.m_skindetail1_width.m_valid = value.m_valid;
                this.m_skindetail1_width.m_fource = !this.m_skindetail1_width.m_fource;
                this.m_skindetail1_width.m_value = value.m_value;
                this.NotifyChanged("Skindetail1Width");
            }
        }
        [XmlElement]
        public CnaShortValue Skindetail2Width
        {
            get
            {
                return this.m_skindetail2_width;
            }
            set
            {
                this.m_skindetail2_width.m_valid = value.m_valid;
                this.m_skindetail2_width.m_fource = !this.m_skindetail2_width.m_fource;
                this.m_skindetail2_width.m_value = value.m_value;
                this.NotifyChanged("Skindetail2Width");
            }
        }
        [XmlElement]
        public CnaShortValue Skindetail3Width
        {
            get
            {
                return this.m_skindetail3_width;
            }
            set
            {
                this.m_skindetail3_width.m_valid = value.m_valid;
                this.m_skindetail3_width.m_fource = !this.m_skindetail3_width.m_fource;
                this.m_skindetail3_width.m_value = value.m_value;
                this.NotifyChanged("Skindetail3Width");
            }
        }
        /// <summary>
        /// Saturation values per channel, each with its own m_fource flag.
        /// </summary>
        [XmlElement]
        public CnaShortValue Skindetail1Saturation
        {
            get
            {
                return this.m_skindetail1_saturation;
            }
            set
            {
                this.m_skindetail1_saturation.m_valid = value.m_valid;
                this.m_skindetail1_saturation.m_fource = !this.m_skindetail1_saturation.m_fource;
                this.m_skindetail1_saturation.m_value = value.m_value;
                this.NotifyChanged("Skindetail1Saturation");
            }
        }
        [XmlElement]
        public CnaShortValue Skindetail2Saturation
        {
            get
            {
                return this.m_skindetail2_saturation;
            }
            set
            {
                this.m_skindetail2_saturation.m_valid = value.m_valid;
                this.m_skindetail2_saturation.m_fource = !this.m_skindetail2_saturation.m_fource;
                this.m_skindetail2_saturation.m_value = value.m_value;
                this.NotifyChanged("Skindetail2Saturation");
            }
        }
        [XmlElement]
        public CnaShortValue Skindetail3Saturation
        {
            get
            {
                return this.m_skindetail3_saturation;
            }
            set
            {
                this.m_skindetail3_saturation.m_valid = value.m_valid;
                this.m_skindetail3_saturation.m_fource = !this.m_skindetail3_saturation.m_fource;
                this.m_skindetail3_saturation.m_value = value.m_value;
                this.NotifyChanged("Skindetail3Saturation");
            }
        }
        /// <summary>
        /// The three auto-hue statuses are CnaAutoSetupStatusValue and XmlIgnore, so unlike the
        /// channel settings above they are left out of saved XML.
        /// </summary>
        [XmlIgnore]
        public CnaAutoSetupStatusValue Skindetail1AutoHueCh
        {
            get
            {
                return this.m_skindetail1_auto_hue_ch;
            }
            set
            {
                this.m_skindetail1_auto_hue_ch.m_valid = value.m_valid;
                this.m_skindetail1_auto_hue_ch.m_fource = !this.m_skindetail1_auto_hue_ch.m_fource;
                this.m_skindetail1_auto_hue_ch.m_value = value.m_value;
                this.NotifyChanged("Skindetail1AutoHueCh");
            }
        }
        [XmlIgnore]
        public CnaAutoSetupStatusValue Skindetail2AutoHueCh
        {
            get
            {
                return this.m_skindetail2_auto_hue_ch;
            }
            set
            {
                this.m_skindetail2_auto_hue_ch.m_valid = value.m_valid;
                this.m_skindetail2_auto_hue_ch.m_fource = !this.m_skindetail2_auto_hue_ch.m_fource;
                this.m_skindetail2_auto_hue_ch.m_value = value.m_value;
                this.NotifyChanged("Skindetail2AutoHueCh");
            }
        }
        /// <summary>
        /// Last member of the group. It repeats the copy-and-flip setter and is not serialized.
        /// </summary>
        [XmlIgnore]
        public CnaAutoSetupStatusValue Skindetail3AutoHueCh
        {
            get
            {
                return this.m_skindetail3_auto_hue_ch;
            }
            set
            {
                this.m_skindetail3_auto_hue_ch.m_valid = value.m_valid;
                this.m_skindetail3_auto_hue_ch.m_fource = !this.m_skindetail3_auto_hue_ch.m_fource;
                this.m_skindetail3_auto_hue_ch.m_value = value.m_value;
                this.NotifyChanged("Skindetail3AutoHueCh");
            }
        }
    }
}
