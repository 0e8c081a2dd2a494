/*
 * Exposes a long run of device settings on CnaValue as wrapped properties, each backed by an m_
 * field of a Cna*Value type that carries m_valid, m_value and an m_fource flag. Every setter
 * except BarsCharacter keeps its existing backing field and copies the incoming wrapper's m_valid
 * and m_value into it. It then flips m_fource and, last, calls NotifyChanged with the property's
 * own name. Getters return the backing field with no checks. XmlElement marks what XmlSerializer
 * writes, and XmlIgnore keeps the optical-level, fiber, bars and matrix-select entries out of the
 * XML form.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Telririx.Common.CnaClassLibrary
{
    public partial class CnaValue : INotifyPropertyChanged
    {
        // Ohb_Matrix 
        [XmlElement]
        public CnaShortValue OHB_Matrix10Saturation
        {
            // Returns the backing field without looking at m_valid, so callers must test m_valid
            // themselves before they trust m_value.
            get
            {
                return m_ohb_matrix10_saturation;
            }
            set
            {
                // The incoming wrapper is never stored; only its m_valid and m_value are copied
                // into the existing field, and its own m_fource is ignored. A null argument, where
                // the type allows one, throws here before anything changes or any notification
                // fires.
                m_ohb_matrix10_saturation.m_valid = value.m_valid;
                // m_fource is inverted on every assignment, even when the new m_value equals the
                // old one, so a repeated set still changes the flag. Starting from false, one set
                // gives true and a second set of the same value gives false again.
                m_ohb_matrix10_saturation.m_fource = !(m_ohb_matrix10_saturation.m_fource);
                // m_valid is written before m_value. Neither is checked, so an invalid wrapper
                // still overwrites the stored value.
                m_ohb_matrix10_saturation.m_value = value.m_value;

                // The notification runs only after both copies and the toggle, so a handler that
                // reads this property already sees the new state. The literal must stay spelled
                // exactly like the property name, or the name sent to listeners no longer matches.
                NotifyChanged("OHB_Matrix10Saturation");
            }
        }


        /// <summary>
        /// This is the second of seven OHB_Matrix entries, numbered 10 through 16, and it uses the
        /// same copy, toggle and notify sequence. As an XmlElement, it is written as a child
        /// element named after the property.
        /// </summary>
        [XmlElement]
        public CnaShortValue OHB_Matrix11Saturation
        {
            get
            {
                // Hands back m_ohb_matrix11_saturation itself, which XmlSerializer reads when
                // writing the element.
                return m_ohb_matrix11_saturation;
            }
            set
            {
                // When XmlSerializer reads this element back it builds a new wrapper and passes it
                // through this setter. Loading therefore flips m_fource and raises a notification
                // just like a user assignment.
                m_ohb_matrix11_saturation.m_valid = value.m_valid;
                m_ohb_matrix11_saturation.m_fource = !(m_ohb_matrix11_saturation.m_fource);
                m_ohb_matrix11_saturation.m_value = value.m_value;

                NotifyChanged("OHB_Matrix11Saturation");
            }
        }
        /// <summary>
        /// Twelfth entry of the group. The name passed to NotifyChanged carries the same index, 12,
        /// as the property and its field.
        /// </summary>
        [XmlElement]
        public CnaShortValue OHB_Matrix12Saturation
        {
            get
            {
                return m_ohb_matrix12_saturation;
            }
            set
            {
                // Copies only the two payload members. Any other state the CnaShortValue argument
                // may carry is dropped.
                m_ohb_matrix12_saturation.m_valid = value.m_valid;
                m_ohb_matrix12_saturation.m_fource = !(m_ohb_matrix12_saturation.m_fource);
                m_ohb_matrix12_saturation.m_value = value.m_value;

                NotifyChanged("OHB_Matrix12Saturation");
            }
        }

        /// <summary>
        /// OHB_Matrix13Saturation follows the same pattern, with its own backing field
        /// m_ohb_matrix13_saturation.
        /// </summary>
        [XmlElement]
        public CnaShortValue OHB_Matrix13Saturation
        {
            get
            {
                return m_ohb_matrix13_saturation;
            }
            set
            {
                m_ohb_matrix13_saturation.m_valid = value.m_valid;
                // If this property is set twice in a row, m_fource ends where it started, so code
                // that compares only that flag cannot count how many sets happened.
                m_ohb_matrix13_saturation.m_fource = !(m_ohb_matrix13_saturation.m_fource);
                m_ohb_matrix13_saturation.m_value = value.m_value;

                NotifyChanged("OHB_Matrix13Saturation");
            }
        }
        /// <summary>
        /// The index 14 appears in the property, the field and the notification literal, and all
        /// three must change together.
        /// </summary>
        [XmlElement]
        public CnaShortValue OHB_Matrix14Saturation
        {
            get
            {
                return m_ohb_matrix14_saturation;
            }
            set
            {
                m_ohb_matrix14_saturation.m_valid = value.m_valid;
                m_ohb_matrix14_saturation.m_fource = !(m_ohb_matrix14_saturation.m_fource);
                // m_value is copied last; no range check is applied to the short value.
                m_ohb_matrix14_saturation.m_value = value.m_value;

                NotifyChanged("OHB_Matrix14Saturation");
            }
        }

        /// <summary>
        /// The fifteenth entry has the same structure and serialization as its neighbours.
        /// </summary>
        [XmlElement]
        public CnaShortValue OHB_Matrix15Saturation
        {
            get
            {
                return m_ohb_matrix15_saturation;
            }
            set
            {
                m_ohb_matrix15_saturation.m_valid = value.m_valid;
                m_ohb_matrix15_saturation.m_fource = !(m_ohb_matrix15_saturation.m_fource);
                m_ohb_matrix15_saturation.m_value = value.m_value;

                NotifyChanged("OHB_Matrix15Saturation");
            }
        }
        /// <summary>
        /// Last OHB_Matrix entry; after it the section moves from CnaShortValue to CnaByteValue.
        /// </summary>
        [XmlElement]
        public CnaShortValue OHB_Matrix16Saturation
        {
            get
            {
                return m_ohb_matrix16_saturation;
            }
            set
            {
                m_ohb_matrix16_saturation.m_valid = value.m_valid;
                m_ohb_matrix16_saturation.m_fource = !(m_ohb_matrix16_saturation.m_fource);
                m_ohb_matrix16_saturation.m_value = value.m_value;

                NotifyChanged("OHB_Matrix16Saturation");
            }
        }

        //Microphone
        [XmlElement]
        public CnaByteValue MicrophoneGainChannel1
        {
            // First of two microphone gain channels, typed CnaByteValue. Each channel has its own
            // backing field and notification name.
            get
            {
                return m_microphonegain_channel1;
            }
            set
            {
                m_microphonegain_channel1.m_valid = value.m_valid;
                m_microphonegain_channel1.m_fource = !(m_microphonegain_channel1.m_fource);
                // The channel's m_value is taken as given; nothing here limits or adjusts the
                // gain.
                m_microphonegain_channel1.m_value = value.m_value;

                NotifyChanged("MicrophoneGainChannel1");
            }
        }
        /// <summary>
        /// The second channel is independent of the first: setting one never toggles the other's
        /// m_fource or notifies the other's name.
        /// </summary>
        [XmlElement]
        public CnaByteValue MicrophoneGainChannel2
        {
            get
            {
                return m_microphonegain_channel2;
            }
            set
            {
                m_microphonegain_channel2.m_valid = value.m_valid;
                m_microphonegain_channel2.m_fource = !(m_microphonegain_channel2.m_fource);
                m_microphonegain_channel2.m_value = value.m_value;

                NotifyChanged("MicrophoneGainChannel2");
            }
        }

        // ALAC
        [XmlElement]
        public CnaBoolValue ALACModeOn
        {
            // Bool-valued ALAC setting, serialized as an element. Its m_value is copied as given,
            // with no link to ALACStatusOn.
            get
            {
                return m_alac_mode_on;
            }
            set
            {
                m_alac_mode_on.m_valid = value.m_valid;
                m_alac_mode_on.m_fource = !(m_alac_mode_on.m_fource);
                m_alac_mode_on.m_value = value.m_value;

                NotifyChanged("ALACModeOn");
            }
        }

        /// <summary>
        /// Stored separately from ALACModeOn. Setting the mode does not update this status, so each
        /// must be assigned on its own.
        /// </summary>
        [XmlElement]
        public CnaBoolValue ALACStatusOn
        {
            get
            {
                return m_alac_status_on;
            }
            set
            {
                m_alac_status_on.m_valid = value.m_valid;
                m_alac_status_on.m_fource = !(m_alac_status_on.m_fource);
                m_alac_status_on.m_value = value.m_value;

                NotifyChanged("ALACStatusOn");
            }
        }

        /// <summary>
        /// First of the short-valued PhaseH entries: step, step rate, step offset, coarse and fine.
        /// </summary>
        [XmlElement]
        public CnaShortValue PhaseHStep
        {
            get
            {
                return m_phase_H_step;
            }
            set
            {
                m_phase_H_step.m_valid = value.m_valid;
                m_phase_H_step.m_fource = !(m_phase_H_step.m_fource);
                m_phase_H_step.m_value = value.m_value;

                NotifyChanged("PhaseHStep");
            }
        }

        /// <summary>
        /// PhaseHStepRate has its own backing field and notification, independent of PhaseHStep.
        /// </summary>
        [XmlElement]
        public CnaShortValue PhaseHStepRate
        {
            get
            {
                return m_phase_H_step_rate;
            }
            set
            {
                m_phase_H_step_rate.m_valid = value.m_valid;
                m_phase_H_step_rate.m_fource = !(m_phase_H_step_rate.m_fource);
                m_phase_H_step_rate.m_value = value.m_value;

                NotifyChanged("PhaseHStepRate");
            }
        }

        /// <summary>
        /// The offset is stored as given; nothing combines it with PhaseHStep or PhaseHStepRate.
        /// </summary>
        [XmlElement]
        public CnaShortValue PhaseHStepOffset
        {
            get
            {
                return m_phase_H_step_offset;
            }
            set
            {
                m_phase_H_step_offset.m_valid = value.m_valid;
                m_phase_H_step_offset.m_fource = !(m_phase_H_step_offset.m_fource);
                m_phase_H_step_offset.m_value = value.m_value;

                NotifyChanged("PhaseHStepOffset");
            }
        }

        /// <summary>
        /// Coarse and fine are separate fields, and assigning one never changes the other.
        /// </summary>
        [XmlElement]
        public CnaShortValue PhaseHCoarse
        {
            get
            {
                return m_phase_H_coarse;
            }
            set
            {
                m_phase_H_coarse.m_valid = value.m_valid;
                m_phase_H_coarse.m_fource = !(m_phase_H_coarse.m_fource);
                m_phase_H_coarse.m_value = value.m_value;

                NotifyChanged("PhaseHCoarse");
            }
        }

        /// <summary>
        /// PhaseHFine notifies only its own name, so listeners bound to PhaseHCoarse are not told
        /// when fine changes.
        /// </summary>
        [XmlElement]
        public CnaShortValue PhaseHFine
        {
            get
            {
                return m_phase_H_fine;
            }
            set
            {
                m_phase_H_fine.m_valid = value.m_valid;
                m_phase_H_fine.m_fource = !(m_phase_H_fine.m_fource);
                m_phase_H_fine.m_value = value.m_value;

                NotifyChanged("PhaseHFine");
            }
        }

        /// <summary>
        /// Short-valued PhaseSC, serialized as an element like the PhaseH entries.
        /// </summary>
        [XmlElement]
        public CnaShortValue PhaseSC
        {
            get
            {
                return m_phase_sc;
            }
            set
            {
                m_phase_sc.m_valid = value.m_valid;
                m_phase_sc.m_fource = !(m_phase_sc.m_fource);
                m_phase_sc.m_value = value.m_value;

                NotifyChanged("PhaseSC");
            }
        }

        /// <summary>
        /// Typed CnaShortValue rather than CnaBoolValue despite its name, so assignments must
        /// supply a CnaShortValue wrapper.
        /// </summary>
        [XmlElement]
        public CnaShortValue PhaseBurstFlag
        {
            get
            {
                return m_phase_burst_flag;
            }
            set
            {
                m_phase_burst_flag.m_valid = value.m_valid;
                m_phase_burst_flag.m_fource = !(m_phase_burst_flag.m_fource);
                m_phase_burst_flag.m_value = value.m_value;

                NotifyChanged("PhaseBurstFlag");
            }
        }
        /// <summary>
        /// Bool-valued MonitorOutput setting. The backing field spells the 4:3 part as 4_3, while
        /// the property and the notification literal use 43.
        /// </summary>
        [XmlElement]
        public CnaBoolValue MonitorOutput43MarkerOn
        {
            get
            {
                return m_monitoroutput_4_3_marker_on;
            }
            set
            {
                m_monitoroutput_4_3_marker_on.m_valid = value.m_valid;
                m_monitoroutput_4_3_marker_on.m_fource = !(m_monitoroutput_4_3_marker_on.m_fource);
                m_monitoroutput_4_3_marker_on.m_value = value.m_value;

                NotifyChanged("MonitorOutput43MarkerOn");
            }
        }

        /// <summary>
        /// Stored separately from the marker flag, with its own m_fource toggle.
        /// </summary>
        [XmlElement]
        public CnaBoolValue MonitorOutput43ModOn
        {
            get
            {
                return m_monitoroutput_4_3_mod_on;
            }
            set
            {
                m_monitoroutput_4_3_mod_on.m_valid = value.m_valid;
                m_monitoroutput_4_3_mod_on.m_fource = !(m_monitoroutput_4_3_mod_on.m_fource);
                m_monitoroutput_4_3_mod_on.m_value = value.m_value;

                NotifyChanged("MonitorOutput43ModOn");
            }
        }

        /// <summary>
        /// Short-valued MonitorOutput entry, serialized as an element.
        /// </summary>
        [XmlElement]
        public CnaShortValue MonitorOutputGateMarker
        {
            get
            {
                return m_monitoroutput_gate_marker;
            }
            set
            {
                m_monitoroutput_gate_marker.m_valid = value.m_valid;
                m_monitoroutput_gate_marker.m_fource = !(m_monitoroutput_gate_marker.m_fource);
                m_monitoroutput_gate_marker.m_value = value.m_value;

                NotifyChanged("MonitorOutputGateMarker");
            }
        }

        /// <summary>
        /// The level is copied without any clamp, so whatever short the caller supplies is kept.
        /// </summary>
        [XmlElement]
        public CnaShortValue MonitorOutputModLevel
        {
            get
            {
                return m_monitoroutput_mod_level;
            }
            set
            {
                m_monitoroutput_mod_level.m_valid = value.m_valid;
                m_monitoroutput_mod_level.m_fource = !(m_monitoroutput_mod_level.m_fource);
                m_monitoroutput_mod_level.m_value = value.m_value;

                NotifyChanged("MonitorOutputModLevel");
            }
        }

        /// <summary>
        /// Horizontal interpolation as a CnaByteValue, paired with InterpolationV. The two share no
        /// state.
        /// </summary>
        [XmlElement]
        public CnaByteValue InterpolationH
        {
            get
            {
                return m_interpolation_H;
            }
            set
            {
                m_interpolation_H.m_valid = value.m_valid;
                m_interpolation_H.m_fource = !(m_interpolation_H.m_fource);
                m_interpolation_H.m_value = value.m_value;

                NotifyChanged("InterpolationH");
            }
        }

        /// <summary>
        /// The vertical partner. Setting it notifies only "InterpolationV".
        /// </summary>
        [XmlElement]
        public CnaByteValue InterpolationV
        {
            get
            {
                return m_interpolation_V;
            }
            set
            {
                m_interpolation_V.m_valid = value.m_valid;
                m_interpolation_V.m_fource = !(m_interpolation_V.m_fource);
                m_interpolation_V.m_value = value.m_value;

                NotifyChanged("InterpolationV");
            }
        }

        /// <summary>
        /// Byte-valued aspect setting. The Aspectratio prefix keeps a lower-case r in the property
        /// and in the notification literal, and the two must match.
        /// </summary>
        [XmlElement]
        public CnaByteValue AspectratioAspect
        {
            get
            {
                return m_aspectratio_aspect;
            }
            set
            {
                m_aspectratio_aspect.m_valid = value.m_valid;
                m_aspectratio_aspect.m_fource = !(m_aspectratio_aspect.m_fource);
                m_aspectratio_aspect.m_value = value.m_value;

                NotifyChanged("AspectratioAspect");
            }
        }

        /// <summary>
        /// Byte-valued letter-box setting, serialized as an element.
        /// </summary>
        [XmlElement]
        public CnaByteValue AspectratioLetterBox
        {
            get
            {
                return m_aspectratio_letter_box;
            }
            set
            {
                m_aspectratio_letter_box.m_valid = value.m_valid;
                m_aspectratio_letter_box.m_fource = !(m_aspectratio_letter_box.m_fource);
                m_aspectratio_letter_box.m_value = value.m_value;

                NotifyChanged("AspectratioLetterBox");
            }
        }

        /// <summary>
        /// The only bool entry among the Aspectratio properties, so assignments need a
        /// CnaBoolValue.
        /// </summary>
        [XmlElement]
        public CnaBoolValue AspectratioCenterLock
        {
            get
            {
                return m_aspectratio_center_lock;
            }
            set
            {
                m_aspectratio_center_lock.m_valid = value.m_valid;
                m_aspectratio_center_lock.m_fource = !(m_aspectratio_center_lock.m_fource);
                m_aspectratio_center_lock.m_value = value.m_value;

                NotifyChanged("AspectratioCenterLock");
            }
        }

        /// <summary>
        /// Short-valued crop position. Its stored value is not tied to AspectratioAspect or
        /// AspectratioLetterBox.
        /// </summary>
        [XmlElement]
        public CnaShortValue AspectratioCropPosition
        {
            get
            {
                return m_aspectratio_crop_position;
            }
            set
            {
                m_aspectratio_crop_position.m_valid = value.m_valid;
                m_aspectratio_crop_position.m_fource = !(m_aspectratio_crop_position.m_fource);
                m_aspectratio_crop_position.m_value = value.m_value;

                NotifyChanged("AspectratioCropPosition");
            }
        }

        /// <summary>
        /// XmlIgnore excludes this from XML, so a loaded CnaValue keeps whatever this field held
        /// before loading rather than a saved value.
        /// </summary>
        [XmlIgnore]
        public CnaShortValue CcuOpticalLevel
        {
            get
            {
                return m_ccu_optical_level;
            }
            set
            {
                m_ccu_optical_level.m_valid = value.m_valid;
                m_ccu_optical_level.m_fource = !(m_ccu_optical_level.m_fource);
                m_ccu_optical_level.m_value = value.m_value;

                NotifyChanged("CcuOpticalLevel");
            }
        }

        /// <summary>
        /// Also excluded from XML. This CHU counterpart to CcuOpticalLevel has its own field.
        /// </summary>
        [XmlIgnore]
        public CnaShortValue ChuOpticalLevel
        {
            get
            {
                return m_chu_optical_level;
            }
            set
            {
                m_chu_optical_level.m_valid = value.m_valid;
                m_chu_optical_level.m_fource = !(m_chu_optical_level.m_fource);
                m_chu_optical_level.m_value = value.m_value;

                NotifyChanged("ChuOpticalLevel");
            }
        }

        /// <summary>
        /// Bool-valued and left out of XML, like the optical levels.
        /// </summary>
        [XmlIgnore]
        public CnaBoolValue CcuFiber
        {
            get
            {
                return m_ccu_fiber;
            }
            set
            {
                m_ccu_fiber.m_valid = value.m_valid;
                m_ccu_fiber.m_fource = !(m_ccu_fiber.m_fource);
                m_ccu_fiber.m_value = value.m_value;

                NotifyChanged("CcuFiber");
            }
        }

        /// <summary>
        /// Left out of XML. Setting ChuFiber has no effect on CcuFiber.
        /// </summary>
        [XmlIgnore]
        public CnaBoolValue ChuFiber
        {
            get
            {
                return m_chu_fiber;
            }
            set
            {
                m_chu_fiber.m_valid = value.m_valid;
                m_chu_fiber.m_fource = !(m_chu_fiber.m_fource);
                m_chu_fiber.m_value = value.m_value;

                NotifyChanged("ChuFiber");
            }
        }

        /// <summary>
        /// Bool-valued mode setting that returns to being written as an XML element.
        /// </summary>
        [XmlElement]
        public CnaBoolValue WhiteSetupMode
        {
            get
            {
                return m_white_setup_mode;
            }
            set
            {
                m_white_setup_mode.m_valid = value.m_valid;
                m_white_setup_mode.m_fource = !(m_white_setup_mode.m_fource);
                m_white_setup_mode.m_value = value.m_value;

                NotifyChanged("WhiteSetupMode");
            }
        }

        /// <summary>
        /// GammaRgbMode and WhiteRgbMode are distinct fields, even though both are bool RGB mode
        /// switches.
        /// </summary>
        [XmlElement]
        public CnaBoolValue GammaRgbMode
        {
            get
            {
                return m_gamma_rgb_mode;
            }
            set
            {
                m_gamma_rgb_mode.m_valid = value.m_valid;
                m_gamma_rgb_mode.m_fource = !(m_gamma_rgb_mode.m_fource);
                m_gamma_rgb_mode.m_value = value.m_value;

                NotifyChanged("GammaRgbMode");
            }
        }

        /// <summary>
        /// WhiteRgbMode notifies only its own name.
        /// </summary>
        [XmlElement]
        public CnaBoolValue WhiteRgbMode
        {
            get
            {
                return m_white_rgb_mode;
            }
            set
            {
                m_white_rgb_mode.m_valid = value.m_valid;
                m_white_rgb_mode.m_fource = !(m_white_rgb_mode.m_fource);
                m_white_rgb_mode.m_value = value.m_value;

                NotifyChanged("WhiteRgbMode");
            }
        }

        /// <summary>
        /// Bool-valued AwsMode, serialized as an element.
        /// </summary>
        [XmlElement]
        public CnaBoolValue AwsMode
        {
            get
            {
                return m_aws_mode;
            }
            set
            {
                m_aws_mode.m_valid = value.m_valid;
                m_aws_mode.m_fource = !(m_aws_mode.m_fource);
                m_aws_mode.m_value = value.m_value;

                NotifyChanged("AwsMode");
            }
        }

        /// <summary>
        /// The fan mode is a CnaByteValue, so its m_value can hold more than an on/off state.
        /// </summary>
        [XmlElement]
        public CnaByteValue CameraFanMode
        {
            get
            {
                return m_camera_fan_mode;
            }
            set
            {
                m_camera_fan_mode.m_valid = value.m_valid;
                m_camera_fan_mode.m_fource = !(m_camera_fan_mode.m_fource);
                m_camera_fan_mode.m_value = value.m_value;

                NotifyChanged("CameraFanMode");
            }
        }

        /// <summary>
        /// Byte-valued, unlike VDetailControlMode, which is bool-valued.
        /// </summary>
        [XmlElement]
        public CnaByteValue VDetailCreationMode
        {
            get
            {
                return m_v_detail_creation_mode;
            }
            set
            {
                m_v_detail_creation_mode.m_valid = value.m_valid;
                m_v_detail_creation_mode.m_fource = !(m_v_detail_creation_mode.m_fource);
                m_v_detail_creation_mode.m_value = value.m_value;

                NotifyChanged("VDetailCreationMode");
            }
        }

        /// <summary>
        /// Bool-valued and stored apart from VDetailCreationMode.
        /// </summary>
        [XmlElement]
        public CnaBoolValue VDetailControlMode
        {
            get
            {
                return m_v_detail_control_mode;
            }
            set
            {
                m_v_detail_control_mode.m_valid = value.m_valid;
                m_v_detail_control_mode.m_fource = !(m_v_detail_control_mode.m_fource);
                m_v_detail_control_mode.m_value = value.m_value;

                NotifyChanged("VDetailControlMode");
            }
        }

        /// <summary>
        /// Bool-valued Test2Mode, serialized as an element.
        /// </summary>
        [XmlElement]
        public CnaBoolValue Test2Mode
        {
            get
            {
                return m_test2_mode;
            }
            set
            {
                m_test2_mode.m_valid = value.m_valid;
                m_test2_mode.m_fource = !(m_test2_mode.m_fource);
                m_test2_mode.m_value = value.m_value;

                NotifyChanged("Test2Mode");
            }
        }

        /// <summary>
        /// Byte-valued chroma filter, independent of the bool ChromaOn.
        /// </summary>
        [XmlElement]
        public CnaByteValue ChromaFilter
        {
            get
            {
                return m_chroma_filter;
            }
            set
            {
                m_chroma_filter.m_valid = value.m_valid;
                m_chroma_filter.m_fource = !(m_chroma_filter.m_fource);
                m_chroma_filter.m_value = value.m_value;

                NotifyChanged("ChromaFilter");
            }
        }


        // VSO MODE DISPLAY ON ++
        // VSO-720p-MODE ++
        // GEN-LOCK-MODE ++
        [XmlElement]
        public CnaBoolValue VsoModeDisplayOn
        {
            // The first of the three entries listed in the existing comments, and bool-valued.
            get
            {
                return m_vso_mode_display_on;
            }
            set
            {
                m_vso_mode_display_on.m_valid = value.m_valid;
                m_vso_mode_display_on.m_fource = !(m_vso_mode_display_on.m_fource);
                m_vso_mode_display_on.m_value = value.m_value;

                NotifyChanged("VsoModeDisplayOn");
            }
        }

        /// <summary>
        /// A bool switch kept apart from VsoModeDisplayOn.
        /// </summary>
        [XmlElement]
        public CnaBoolValue Vso720pMode
        {
            get
            {
                return m_vso_720p_mode;
            }
            set
            {
                m_vso_720p_mode.m_valid = value.m_valid;
                m_vso_720p_mode.m_fource = !(m_vso_720p_mode.m_fource);
                m_vso_720p_mode.m_value = value.m_value;

                NotifyChanged("Vso720pMode");
            }
        }

        /// <summary>
        /// Typed CnaByteValue, unlike the two bool VSO entries before it.
        /// </summary>
        [XmlElement]
        public CnaByteValue GenLockMode
        {
            get
            {
                return m_gen_lock_mode;
            }
            set
            {
                m_gen_lock_mode.m_valid = value.m_valid;
                m_gen_lock_mode.m_fource = !(m_gen_lock_mode.m_fource);
                m_gen_lock_mode.m_value = value.m_value;

                NotifyChanged("GenLockMode");
            }
        }

        /// <summary>
        /// Bool-valued ChromaOn, serialized as an element. It does not read or change ChromaFilter.
        /// </summary>
        [XmlElement]
        public CnaBoolValue ChromaOn
        {
            get
            {
                return m_chroma_on;
            }
            set
            {
                m_chroma_on.m_valid = value.m_valid;
                m_chroma_on.m_fource = !(m_chroma_on.m_fource);
                m_chroma_on.m_value = value.m_value;

                NotifyChanged("ChromaOn");
            }
        }

        /// <summary>
        /// Excluded from XML. Changing this bool does not touch the BarsCharacter array.
        /// </summary>
        [XmlIgnore]
        public CnaBoolValue BarsCharacterOn
        {
            get
            {
                return m_bars_character_on;
            }
            set
            {
                m_bars_character_on.m_valid = value.m_valid;
                m_bars_character_on.m_fource = !(m_bars_character_on.m_fource);
                m_bars_character_on.m_value = value.m_value;

                NotifyChanged("BarsCharacterOn");
            }
        }

        [XmlIgnore]
        public CnaStringValue[] BarsCharacter
        {
            // Returns the stored array reference, which may be null if a caller assigned null.
            get
            {
                return m_bars_character;
            }
            // Unlike the other setters, this one replaces the whole array: it keeps no existing
            // object, toggles no m_fource and makes no copy.
            set
            {
                // The caller and this object now share one array. Later edits to its elements by
                // either side show up in the other without a "BarsCharacter" notification.
                m_bars_character = value;

                // A notification fires even when the same array reference, or null, is assigned
                // again.
                NotifyChanged("BarsCharacter");
            }
        }

        // p10 ~ p16
        [XmlIgnore]
        public CnaMultiFormatValue MatrixSelectStat1
        {
            // First of four CnaMultiFormatValue status entries. These are excluded from XML and
            // follow the copy, toggle and notify pattern.
            get
            {
                return m_matrix_select_stat1;
            }
            set
            {
                // Only m_valid and m_value move across; the wrapper passed in is not kept.
                m_matrix_select_stat1.m_valid = value.m_valid;
                m_matrix_select_stat1.m_fource = !(m_matrix_select_stat1.m_fource);
                m_matrix_select_stat1.m_value = value.m_value;

                NotifyChanged("MatrixSelectStat1");
            }
        }

        /// <summary>
        /// The second status entry; each of the four has its own field and notification.
        /// </summary>
        [XmlIgnore]
        public CnaMultiFormatValue MatrixSelectStat2
        {
            get
            {
                return m_matrix_select_stat2;
            }
            set
            {
                m_matrix_select_stat2.m_valid = value.m_valid;
                m_matrix_select_stat2.m_fource = !(m_matrix_select_stat2.m_fource);
                m_matrix_select_stat2.m_value = value.m_value;

                NotifyChanged("MatrixSelectStat2");
            }
        }


        /// <summary>
        /// Stat3 notifies "MatrixSelectStat3" only, so listeners must bind each index separately.
        /// </summary>
        [XmlIgnore]
        public CnaMultiFormatValue MatrixSelectStat3
        {
            get
            {
                return m_matrix_select_stat3;
            }
            set
            {
                m_matrix_select_stat3.m_valid = value.m_valid;
                m_matrix_select_stat3.m_fource = !(m_matrix_select_stat3.m_fource);
                m_matrix_select_stat3.m_value = value.m_value;

                NotifyChanged("MatrixSelectStat3");
            }
        }

        /// <summary>
        /// The fourth and last status entry of this group.
        /// </summary>
        [XmlIgnore]
        public CnaMultiFormatValue MatrixSelectStat4
        {
            get
            {
                return m_matrix_select_stat4;
            }
            set
            {
                m_matrix_select_stat4.m_valid = value.m_valid;
                m_matrix_select_stat4.m_fource = !(m_matrix_select_stat4.m_fource);
                m_matrix_select_stat4.m_value = value.m_value;

                NotifyChanged("MatrixSelectStat4");
            }
        }


        // p04 ~ p09
        [XmlIgnore]
        public CnaMultiFormatArrayValue MatrixSelectSrc1
        {
            // First of four source entries, typed CnaMultiFormatArrayValue. Like the status
            // entries, they are not written to XML.
            get
            {
                return m_matrix_select_src1;
            }
            set
            {
                m_matrix_select_src1.m_valid = value.m_valid;
                m_matrix_select_src1.m_fource = !(m_matrix_select_src1.m_fource);
                // m_value is assigned directly from the argument, in the same way as the scalar
                // properties.
                m_matrix_select_src1.m_value = value.m_value;

                NotifyChanged("MatrixSelectSrc1");
            }
        }

        /// <summary>
        /// Src2 is independent of Src1; setting one leaves the other's m_fource alone.
        /// </summary>
        [XmlIgnore]
        public CnaMultiFormatArrayValue MatrixSelectSrc2
        {
            get
            {
                return m_matrix_select_src2;
            }
            set
            {
                m_matrix_select_src2.m_valid = value.m_valid;
                m_matrix_select_src2.m_fource = !(m_matrix_select_src2.m_fource);
                m_matrix_select_src2.m_value = value.m_value;

                NotifyChanged("MatrixSelectSrc2");
            }
        }


        /// <summary>
        /// Third source entry, with the same pattern and exclusion from XML.
        /// </summary>
        [XmlIgnore]
        public CnaMultiFormatArrayValue MatrixSelectSrc3
        {
            get
            {
                return m_matrix_select_src3;
            }
            set
            {
                m_matrix_select_src3.m_valid = value.m_valid;
                m_matrix_select_src3.m_fource = !(m_matrix_select_src3.m_fource);
                m_matrix_select_src3.m_value = value.m_value;

                NotifyChanged("MatrixSelectSrc3");
            }
        }

        /// <summary>
        /// The last source entry; its notification literal ends in 4, matching the property.
        /// </summary>
        [XmlIgnore]
        public CnaMultiFormatArrayValue MatrixSelectSrc4
        {
            get
            {
                return m_matrix_select_src4;
            }
            set
            {
                m_matrix_select_src4.m_valid = value.m_valid;
                m_matrix_select_src4.m_fource = !(m_matrix_select_src4.m_fource);
                m_matrix_select_src4.m_value = value.m_value;

                NotifyChanged("MatrixSelectSrc4");
            }
        }


        // p18 ~ p21
        [XmlIgnore]
        public CnaByteValue MatrixSelectRet1Aspect
        {
            // First of four byte-valued return aspect entries, indexed 1 to 4 and excluded from
            // XML.
            get
            {
                return m_matrix_select_ret1_aspect;
            }
            set
            {
                m_matrix_select_ret1_aspect.m_valid = value.m_valid;
                m_matrix_select_ret1_aspect.m_fource = !(m_matrix_select_ret1_aspect.m_fource);
                m_matrix_select_ret1_aspect.m_value = value.m_value;

                NotifyChanged("MatrixSelectRet1Aspect");
            }
        }

        /// <summary>
        /// The Ret2 aspect has its own backing field, m_matrix_select_ret2_aspect.
        /// </summary>
        [XmlIgnore]
        public CnaByteValue MatrixSelectRet2Aspect
        {
            get
            {
                return m_matrix_select_ret2_aspect;
            }
            set
            {
                m_matrix_select_ret2_aspect.m_valid = value.m_valid;
                m_matrix_select_ret2_aspect.m_fource = !(m_matrix_select_ret2_aspect.m_fource);
                m_matrix_select_ret2_aspect.m_value = value.m_value;

                NotifyChanged("MatrixSelectRet2Aspect");
            }
        }

        /// <summary>
        /// Setting the Ret3 aspect does not touch the Ret3 maximum or letter-box fields.
        /// </summary>
        [XmlIgnore]
        public CnaByteValue MatrixSelectRet3Aspect
        {
            get
            {
                return m_matrix_select_ret3_aspect;
            }
            set
            {
                m_matrix_select_ret3_aspect.m_valid = value.m_valid;
                m_matrix_select_ret3_aspect.m_fource = !(m_matrix_select_ret3_aspect.m_fource);
                m_matrix_select_ret3_aspect.m_value = value.m_value;

                NotifyChanged("MatrixSelectRet3Aspect");
            }
        }

        /// <summary>
        /// Final aspect entry of this group.
        /// </summary>
        [XmlIgnore]
        public CnaByteValue MatrixSelectRet4Aspect
        {
            get
            {
                return m_matrix_select_ret4_aspect;
            }
            set
            {
                m_matrix_select_ret4_aspect.m_valid = value.m_valid;
                m_matrix_select_ret4_aspect.m_fource = !(m_matrix_select_ret4_aspect.m_fource);
                m_matrix_select_ret4_aspect.m_value = value.m_value;

                NotifyChanged("MatrixSelectRet4Aspect");
            }
        }


        // p22 ~ p25
        [XmlIgnore]
        public CnaByteValue MatrixSelectRet1MaxAspect
        {
            // The property puts Max before Aspect while the backing field ends in _aspect_max, so
            // a search by one name does not find the other.
            get
            {
                return m_matrix_select_ret1_aspect_max;
            }
            set
            {
                m_matrix_select_ret1_aspect_max.m_valid = value.m_valid;
                m_matrix_select_ret1_aspect_max.m_fource = !(m_matrix_select_ret1_aspect_max.m_fource);
                m_matrix_select_ret1_aspect_max.m_value = value.m_value;

                NotifyChanged("MatrixSelectRet1MaxAspect");
            }
        }

        /// <summary>
        /// Stored separately from MatrixSelectRet2Aspect; nothing here keeps the aspect within this
        /// maximum.
        /// </summary>
        [XmlIgnore]
        public CnaByteValue MatrixSelectRet2MaxAspect
        {
            get
            {
                return m_matrix_select_ret2_aspect_max;
            }
            set
            {
                m_matrix_select_ret2_aspect_max.m_valid = value.m_valid;
                m_matrix_select_ret2_aspect_max.m_fource = !(m_matrix_select_ret2_aspect_max.m_fource);
                m_matrix_select_ret2_aspect_max.m_value = value.m_value;

                NotifyChanged("MatrixSelectRet2MaxAspect");
            }
        }

        /// <summary>
        /// Same pattern for the third return's maximum.
        /// </summary>
        [XmlIgnore]
        public CnaByteValue MatrixSelectRet3MaxAspect
        {
            get
            {
                return m_matrix_select_ret3_aspect_max;
            }
            set
            {
                m_matrix_select_ret3_aspect_max.m_valid = value.m_valid;
                m_matrix_select_ret3_aspect_max.m_fource = !(m_matrix_select_ret3_aspect_max.m_fource);
                m_matrix_select_ret3_aspect_max.m_value = value.m_value;

                NotifyChanged("MatrixSelectRet3MaxAspect");
            }
        }

        /// <summary>
        /// The fourth maximum aspect; its field is m_matrix_select_ret4_aspect_max.
        /// </summary>
        [XmlIgnore]
        public CnaByteValue MatrixSelectRet4MaxAspect
        {
            get
            {
                return m_matrix_select_ret4_aspect_max;
            }
            set
            {
                m_matrix_select_ret4_aspect_max.m_valid = value.m_valid;
                m_matrix_select_ret4_aspect_max.m_fource = !(m_matrix_select_ret4_aspect_max.m_fource);
                m_matrix_select_ret4_aspect_max.m_value = value.m_value;

                NotifyChanged("MatrixSelectRet4MaxAspect");
            }
        }

        // p26 ~ p29
        [XmlIgnore]
        public CnaByteValue MatrixSelectRet1LetterBox
        {
            // The letter-box entries shorten LetterBox to lb in their backing fields, such as
            // m_matrix_select_ret1_lb.
            get
            {
                return m_matrix_select_ret1_lb;
            }
            set
            {
                m_matrix_select_ret1_lb.m_valid = value.m_valid;
                m_matrix_select_ret1_lb.m_fource = !(m_matrix_select_ret1_lb.m_fource);
                m_matrix_select_ret1_lb.m_value = value.m_value;

                NotifyChanged("MatrixSelectRet1LetterBox");
            }
        }

        /// <summary>
        /// The Ret2 letter box is copied as given, with no link to the Ret2 aspect.
        /// </summary>
        [XmlIgnore]
        public CnaByteValue MatrixSelectRet2LetterBox
        {
            get
            {
                return m_matrix_select_ret2_lb;
            }
            set
            {
                m_matrix_select_ret2_lb.m_valid = value.m_valid;
                m_matrix_select_ret2_lb.m_fource = !(m_matrix_select_ret2_lb.m_fource);
                m_matrix_select_ret2_lb.m_value = value.m_value;

                NotifyChanged("MatrixSelectRet2LetterBox");
            }
        }

        /// <summary>
        /// Third letter-box entry, excluded from XML.
        /// </summary>
        [XmlIgnore]
        public CnaByteValue MatrixSelectRet3LetterBox
        {
            get
            {
                return m_matrix_select_ret3_lb;
            }
            set
            {
                m_matrix_select_ret3_lb.m_valid = value.m_valid;
                m_matrix_select_ret3_lb.m_fource = !(m_matrix_select_ret3_lb.m_fource);
                m_matrix_select_ret3_lb.m_value = value.m_value;

                NotifyChanged("MatrixSelectRet3LetterBox");
            }
        }


        /// <summary>
        /// Fourth letter-box entry; it notifies "MatrixSelectRet4LetterBox".
        /// </summary>
        [XmlIgnore]
        public CnaByteValue MatrixSelectRet4LetterBox
        {
            get
            {
                return m_matrix_select_ret4_lb;
            }
            set
            {
                m_matrix_select_ret4_lb.m_valid = value.m_valid;
                m_matrix_select_ret4_lb.m_fource = !(m_matrix_select_ret4_lb.m_fource);
                m_matrix_select_ret4_lb.m_value = value.m_value;

                NotifyChanged("MatrixSelectRet4LetterBox");
            }
        }

        // p30 ~ p33
        [XmlIgnore]
        public CnaByteValue MatrixSelectRet1MaxLetterBox
        {
            // Maximum letter-box entries are backed by fields ending in _lb_max.
            get
            {
                return m_matrix_select_ret1_lb_max;
            }
            set
            {
                m_matrix_select_ret1_lb_max.m_valid = value.m_valid;
                m_matrix_select_ret1_lb_max.m_fource = !(m_matrix_select_ret1_lb_max.m_fource);
                m_matrix_select_ret1_lb_max.m_value = value.m_value;

                NotifyChanged("MatrixSelectRet1MaxLetterBox");
            }
        }


        /// <summary>
        /// The Ret2 maximum letter box is stored apart from MatrixSelectRet2LetterBox, and neither
        /// constrains the other.
        /// </summary>
        [XmlIgnore]
        public CnaByteValue MatrixSelectRet2MaxLetterBox
        {
            get
            {
                return m_matrix_select_ret2_lb_max;
            }
            set
            {
                m_matrix_select_ret2_lb_max.m_valid = value.m_valid;
                m_matrix_select_ret2_lb_max.m_fource = !(m_matrix_select_ret2_lb_max.m_fource);
                m_matrix_select_ret2_lb_max.m_value = value.m_value;

                NotifyChanged("MatrixSelectRet2MaxLetterBox");
            }
        }


        /// <summary>
        /// The last property in this part of CnaValue, following the same copy, toggle and notify
        /// order as the rest.
        /// </summary>
        [XmlIgnore]
        public CnaByteValue MatrixSelectRet3MaxLetterBox
        {
            get
            {
                return m_matrix_select_ret3_lb_max;
            }
            set
            {
                m_matrix_select_ret3_lb_max.m_valid = value.m_valid;
                m_matrix_select_ret3_lb_max.m_fource = !(m_matrix_select_ret3_lb_max.m_fource);
                m_matrix_select_ret3_lb_max.m_value = value.m_value;

                NotifyChanged("MatrixSelectRet3MaxLetterBox");
            }
        }
    }
}
