/*
 * Exposes the camera-control settings of CnaValue as bindable properties that can be serialized to
 * XML. Each property is backed by a private wrapper field holding a validity flag (m_valid), a
 * value (m_value) and a flag that flips on each change (m_fource). Most setters copy m_valid and
 * m_value from the incoming wrapper into the stored field rather than replacing the field, then
 * flip m_fource, then call NotifyChanged with the property's own name. MatrixGateOn works
 * differently: its getter derives its result from CcuSkinGateOn and the stored gate. Members
 * marked XmlIgnore are left out of XML serialization, and FilterToggleOn is a plain bool that
 * raises no notification.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Telririx.Common.CnaClassLibrary
{
    //----------
    // CnaValue
    //----------
    public partial class CnaValue : INotifyPropertyChanged
    {
        // Matrix16Saturation
        [XmlElement]
        public CnaShortValue Matrix16Saturation
        {
            // Returns the stored wrapper field. The setter updates this same field member by
            // member and never assigns the caller's object to it.
            get { return m_matrix16_saturation; }
            set
            {
                // The incoming m_fource is ignored, and the stored one is flipped instead. So
                // every assignment changes the stored state, even one with an identical valid and
                // value pair. Example: a stored (valid true, value 10, fource false) set to (true,
                // 10, anything) becomes (true, 10, true).
                m_matrix16_saturation.m_valid = value.m_valid;
                m_matrix16_saturation.m_fource = !m_matrix16_saturation.m_fource;
                m_matrix16_saturation.m_value = value.m_value;
                // Notification comes after all three writes, so a handler reading
                // Matrix16Saturation sees the complete new state. The string literal must be kept
                // equal to the property name, since nothing else ties the two together.
                NotifyChanged("Matrix16Saturation");
            }
        }
        // MatrixGateOn
        [XmlElement]
        public CnaBoolValue MatrixGateOn
        {
            // This getter computes its result rather than returning stored state. It overwrites
            // m_ret_matrix_gate_on on every read, so reading has side effects: two reads in a row
            // flip m_fource twice, back to its starting value.
            get
            {
                // The result is valid only when both sources are valid. If CcuSkinGateOn is
                // invalid, the result is invalid whatever m_matrix_gate_on holds.
                m_ret_matrix_gate_on.m_valid = CcuSkinGateOn.m_valid && m_matrix_gate_on.m_valid;
                m_ret_matrix_gate_on.m_fource = !m_ret_matrix_gate_on.m_fource;
                // The value is the logical AND of the two values. Example: CcuSkinGateOn (valid
                // true, value false) and a stored gate of (valid true, value true) give (valid
                // true, value false).
                m_ret_matrix_gate_on.m_value = CcuSkinGateOn.m_value && m_matrix_gate_on.m_value;
                return m_ret_matrix_gate_on;
            }
            // The setter writes the raw gate into m_matrix_gate_on, not into the returned result,
            // and it does not flip m_fource. A read after setting true still gives false while
            // CcuSkinGateOn's value is false. Under XmlSerializer, the combined value is what gets
            // written out, and on reading back that combined value is stored here as the raw gate.
            set
            {
                m_matrix_gate_on.m_valid = value.m_valid;
                m_matrix_gate_on.m_value = value.m_value;
                // This setter does not run when CcuSkinGateOn changes, even though such a change
                // alters what the getter returns.
                NotifyChanged("MatrixGateOn");
            }
        }
        // MatrixPresetMatrix
        [XmlElement]
        public CnaByteValue MatrixPresetMatrix
        {
            // Returns the stored preset selection. The MatrixPresetMatrixOn flag is a separate
            // field and is not read here.
            get { return m_matrix_preset_matrix; }
            set
            {
                // No range or validity check is made: a wrapper with m_valid false is stored and
                // announced just like a valid one.
                m_matrix_preset_matrix.m_valid = value.m_valid;
                m_matrix_preset_matrix.m_fource = !m_matrix_preset_matrix.m_fource;
                m_matrix_preset_matrix.m_value = value.m_value;
                NotifyChanged("MatrixPresetMatrix");
            }
        }
        // MatrixMltMatrixOn
        [XmlElement]
        public CnaBoolValue MatrixMltMatrixOn
        {
            get { return m_matrix_mlt_matrix_on; }
            // These matrix on/off flags are stored in separate fields; setting one leaves the
            // others untouched, so nothing here keeps them mutually exclusive.
            set
            {
                m_matrix_mlt_matrix_on.m_valid = value.m_valid;
                m_matrix_mlt_matrix_on.m_fource = !m_matrix_mlt_matrix_on.m_fource;
                m_matrix_mlt_matrix_on.m_value = value.m_value;
                NotifyChanged("MatrixMltMatrixOn");
            }
        }
        // MatrixPresetMatrixOn
        [XmlElement]
        public CnaBoolValue MatrixPresetMatrixOn
        {
            get { return m_matrix_preset_matrix_on; }
            set
            {
                // Only the on flag is written; the preset number in MatrixPresetMatrix stays as it
                // was.
                m_matrix_preset_matrix_on.m_valid = value.m_valid;
                m_matrix_preset_matrix_on.m_fource = !m_matrix_preset_matrix_on.m_fource;
                m_matrix_preset_matrix_on.m_value = value.m_value;
                NotifyChanged("MatrixPresetMatrixOn");
            }
        }
        // MatrixUserMatrixOn
        [XmlElement]
        public CnaBoolValue MatrixUserMatrixOn
        {
            get { return m_matrix_user_matrix_on; }
            // Setting a wrapper whose m_valid is false still flips m_fource and raises the
            // notification, so listeners are told of a value that is marked invalid.
            set
            {
                m_matrix_user_matrix_on.m_valid = value.m_valid;
                m_matrix_user_matrix_on.m_fource = !m_matrix_user_matrix_on.m_fource;
                m_matrix_user_matrix_on.m_value = value.m_value;
                NotifyChanged("MatrixUserMatrixOn");
            }
        }
        // MatrixMatrixOn
        [XmlElement]
        public CnaBoolValue MatrixMatrixOn
        {
            // Unlike MatrixGateOn, this getter returns the stored state without combining it with
            // any other setting.
            get { return m_matrix_matrix_on; }
            set
            {
                m_matrix_matrix_on.m_valid = value.m_valid;
                m_matrix_matrix_on.m_fource = !m_matrix_matrix_on.m_fource;
                m_matrix_matrix_on.m_value = value.m_value;
                NotifyChanged("MatrixMatrixOn");
            }
        }
        // MatrixAdaptiveMatrixOn
        [XmlElement]
        public CnaBoolValue MatrixAdaptiveMatrixOn
        {
            // A plain read with no side effects; of the getters here, only MatrixGateOn's changes
            // state when read.
            get { return m_matrix_adaptive_matrix_on; }
            set
            {
                m_matrix_adaptive_matrix_on.m_valid = value.m_valid;
                m_matrix_adaptive_matrix_on.m_fource = !m_matrix_adaptive_matrix_on.m_fource;
                m_matrix_adaptive_matrix_on.m_value = value.m_value;
                NotifyChanged("MatrixAdaptiveMatrixOn");
            }
        }

        // VModSawR
        [XmlElement]
        public CnaShortValue VModSawR
        {
            // The R, G, B and master channels are separate fields; setting one does not rescale or
            // reset the others.
            get { return m_vmodsaw_R; }
            set
            {
                // Example: setting (valid false, value 0) keeps the same stored field but marks it
                // invalid with value 0, flips m_fource and notifies under VModSawR.
                m_vmodsaw_R.m_valid = value.m_valid;
                m_vmodsaw_R.m_fource = !m_vmodsaw_R.m_fource;
                m_vmodsaw_R.m_value = value.m_value;
                NotifyChanged("VModSawR");
            }
        }
        // VModSawG
        [XmlElement]
        public CnaShortValue VModSawG
        {
            get { return m_vmodsaw_G; }
            set
            {
                // Updated independently of the red and blue channels; only the VModSawG name is
                // notified.
                m_vmodsaw_G.m_valid = value.m_valid;
                m_vmodsaw_G.m_fource = !m_vmodsaw_G.m_fource;
                m_vmodsaw_G.m_value = value.m_value;
                NotifyChanged("VModSawG");
            }
        }
        // VModSawB
        [XmlElement]
        public CnaShortValue VModSawB
        {
            get { return m_vmodsaw_B; }
            set
            {
                // Only the blue channel changes; VModSawMaster keeps its value.
                m_vmodsaw_B.m_valid = value.m_valid;
                m_vmodsaw_B.m_fource = !m_vmodsaw_B.m_fource;
                m_vmodsaw_B.m_value = value.m_value;
                NotifyChanged("VModSawB");
            }
        }
        // VModSawMaster
        [XmlElement]
        public CnaShortValue VModSawMaster
        {
            get { return m_vmodsaw_master; }
            set
            {
                // Writing the master level leaves the R, G and B fields as they were; nothing here
                // combines the four.
                m_vmodsaw_master.m_valid = value.m_valid;
                m_vmodsaw_master.m_fource = !m_vmodsaw_master.m_fource;
                m_vmodsaw_master.m_value = value.m_value;
                NotifyChanged("VModSawMaster");
            }
        }
        // VModSawOn
        [XmlElement]
        public CnaBoolValue VModSawOn
        {
            get { return m_vmodsaw_on; }
            // The on flag is stored apart from the levels, so turning it off keeps the four saw
            // levels for when it is turned back on.
            set
            {
                m_vmodsaw_on.m_valid = value.m_valid;
                m_vmodsaw_on.m_fource = !m_vmodsaw_on.m_fource;
                m_vmodsaw_on.m_value = value.m_value;
                NotifyChanged("VModSawOn");
            }
        }

        // SaturationCcuSat
        [XmlElement]
        public CnaShortValue SaturationCcuSat
        {
            // The CCU and CHU saturation levels each have their own field and their own on flag;
            // nothing here chooses between them.
            get { return m_saturation_ccu_sat; }
           set
            {
                // Same order as elsewhere: validity, then the flag flip, then the value, with
                // notification last.
                m_saturation_ccu_sat.m_valid = value.m_valid;
                m_saturation_ccu_sat.m_fource = !m_saturation_ccu_sat.m_fource;
                m_saturation_ccu_sat.m_value = value.m_value;
                NotifyChanged("SaturationCcuSat");
            }
        }

        // SaturationChuSat
        [XmlElement]
        public CnaShortValue SaturationChuSat
        {
            // The CHU level is independent of SaturationCcuSat; changing one raises no
            // notification for the other.
            get { return m_saturation_chu_sat; }
            set
            {
                m_saturation_chu_sat.m_valid = value.m_valid;
                m_saturation_chu_sat.m_fource = !m_saturation_chu_sat.m_fource;
                m_saturation_chu_sat.m_value = value.m_value;
                NotifyChanged("SaturationChuSat");
            }
        }

        // SaturationCcuSatOn
        [XmlElement]
        public CnaBoolValue SaturationCcuSatOn
        {
            get { return m_saturation_ccu_sat_on; }
            set
            {
                // The on flag is kept apart from the level, so switching it off keeps the stored
                // SaturationCcuSat value.
                m_saturation_ccu_sat_on.m_valid = value.m_valid;
                m_saturation_ccu_sat_on.m_fource = !m_saturation_ccu_sat_on.m_fource;
                m_saturation_ccu_sat_on.m_value = value.m_value;
                NotifyChanged("SaturationCcuSatOn");
            }
        }
        // SaturationChuSatOn
        [XmlElement]
        public CnaBoolValue SaturationChuSatOn
        {
            get { return m_saturation_chu_sat_on; }
            set
            {
                // Separate from ChuSaturationEnable; the two flags are set and announced
                // independently.
                m_saturation_chu_sat_on.m_valid = value.m_valid;
                m_saturation_chu_sat_on.m_fource = !m_saturation_chu_sat_on.m_fource;
                m_saturation_chu_sat_on.m_value = value.m_value;
                NotifyChanged("SaturationChuSatOn");
            }
        }

        // ChuSaturationEnable
        [XmlElement]
        public CnaBoolValue ChuSaturationEnable
        {
            // A third CHU-related flag, with its own field and its own notification name.
            get { return m_chu_saturation_enable; }
            set
            {
                m_chu_saturation_enable.m_valid = value.m_valid;
                m_chu_saturation_enable.m_fource = !m_chu_saturation_enable.m_fource;
                m_chu_saturation_enable.m_value = value.m_value;
                NotifyChanged("ChuSaturationEnable");
            }
        }

        // GammatableType
        [XmlElement]
        public CnaByteValue GammatableType
        {
            // The table type and the four table selections are separate byte fields; changing the
            // type does not reset any selection.
            get { return m_gammatable_type; }
            set
            {
                // The byte value is stored as given; no check ties it to the selection fields
                // below.
                m_gammatable_type.m_valid = value.m_valid;
                m_gammatable_type.m_fource = !m_gammatable_type.m_fource;
                m_gammatable_type.m_value = value.m_value;
                NotifyChanged("GammatableType");
            }
        }
        // GammatableStandard
        [XmlElement]
        public CnaByteValue GammatableStandard
        {
            get { return m_gammatable_standard; }
            set
            {
                // Holds the standard-table selection in its own field, unaffected by
                // GammatableType.
                m_gammatable_standard.m_valid = value.m_valid;
                m_gammatable_standard.m_fource = !m_gammatable_standard.m_fource;
                m_gammatable_standard.m_value = value.m_value;
                NotifyChanged("GammatableStandard");
            }
        }
        // GammatableSpecial
        [XmlElement]
        public CnaByteValue GammatableSpecial
        {
            get { return m_gammatable_special; }
            set
            {
                // Notified only under GammatableSpecial; the other table selections raise nothing
                // when this changes.
                m_gammatable_special.m_valid = value.m_valid;
                m_gammatable_special.m_fource = !m_gammatable_special.m_fource;
                m_gammatable_special.m_value = value.m_value;
                NotifyChanged("GammatableSpecial");
            }
        }
        // GammatableHyper
        [XmlElement]
        public CnaByteValue GammatableHyper
        {
            get { return m_gammatable_hyper; }
            set
            {
                // Stored and announced independently of the other gamma selections.
                m_gammatable_hyper.m_valid = value.m_valid;
                m_gammatable_hyper.m_fource = !m_gammatable_hyper.m_fource;
                m_gammatable_hyper.m_value = value.m_value;
                NotifyChanged("GammatableHyper");
            }
        }
        // GammatableUser
        [XmlElement]
        public CnaByteValue GammatableUser
        {
            get { return m_gammatable_user; }
            set
            {
                // Independent field; a wrapper marked invalid is still stored and announced.
                m_gammatable_user.m_valid = value.m_valid;
                m_gammatable_user.m_fource = !m_gammatable_user.m_fource;
                m_gammatable_user.m_value = value.m_value;
                NotifyChanged("GammatableUser");
            }
        }

        // WhiteclipR
        [XmlElement]
        public CnaShortValue WhiteclipR
        {
            // The white clip R, G, B and master levels are separate fields, each updated and
            // notified on its own.
            get { return m_whiteclip_R; }
            set
            {
                // Example: stored (valid true, value 100, fource true) set to (true, 120, false)
                // becomes (true, 120, false), the last because the stored flag flips from true.
                m_whiteclip_R.m_valid = value.m_valid;
                m_whiteclip_R.m_fource = !m_whiteclip_R.m_fource;
                m_whiteclip_R.m_value = value.m_value;
                NotifyChanged("WhiteclipR");
            }
        }
        // WhiteclipG
        [XmlElement]
        public CnaShortValue WhiteclipG
        {
            get { return m_whiteclip_G; }
            set
            {
                // Only the green level changes here.
                m_whiteclip_G.m_valid = value.m_valid;
                m_whiteclip_G.m_fource = !m_whiteclip_G.m_fource;
                m_whiteclip_G.m_value = value.m_value;
                NotifyChanged("WhiteclipG");
            }
        }
        // WhiteclipB
        [XmlElement]
        public CnaShortValue WhiteclipB
        {
            get { return m_whiteclip_B; }
            set
            {
                // Only the blue level changes here; the master level is untouched.
                m_whiteclip_B.m_valid = value.m_valid;
                m_whiteclip_B.m_fource = !m_whiteclip_B.m_fource;
                m_whiteclip_B.m_value = value.m_value;
                NotifyChanged("WhiteclipB");
            }
        }
        // WhiteclipMaster
        [XmlElement]
        public CnaShortValue WhiteclipMaster
        {
            get { return m_whiteclip_master; }
            set
            {
                // Setting the master level leaves the three colour levels as they were.
                m_whiteclip_master.m_valid = value.m_valid;
                m_whiteclip_master.m_fource = !m_whiteclip_master.m_fource;
                m_whiteclip_master.m_value = value.m_value;
                NotifyChanged("WhiteclipMaster");
            }
        }
        // WhiteclipOn
        [XmlElement]
        public CnaBoolValue WhiteclipOn
        {
            get { return m_whiteclip_on; }
            set
            {
                // The on flag is separate from the levels, which are kept when white clip is
                // switched off.
                m_whiteclip_on.m_valid = value.m_valid;
                m_whiteclip_on.m_fource = !m_whiteclip_on.m_fource;
                m_whiteclip_on.m_value = value.m_value;
                NotifyChanged("WhiteclipOn");
            }
        }

        // LowkeysatOn
        [XmlElement]
        public CnaBoolValue LowkeysatOn
        {
            get { return m_lowkeysat_on; }
            set
            {
                // The on flag, range and level are three independent fields with three
                // notification names.
                m_lowkeysat_on.m_valid = value.m_valid;
                m_lowkeysat_on.m_fource = !m_lowkeysat_on.m_fource;
                m_lowkeysat_on.m_value = value.m_value;
                NotifyChanged("LowkeysatOn");
            }
        }
        // LowkeysatRange
        [XmlElement]
        public CnaByteValue LowkeysatRange
        {
            get { return m_lowkeysat_range; }
            set
            {
                // The range is a byte and the level a short; neither setter checks the other's
                // value.
                m_lowkeysat_range.m_valid = value.m_valid;
                m_lowkeysat_range.m_fource = !m_lowkeysat_range.m_fource;
                m_lowkeysat_range.m_value = value.m_value;
                NotifyChanged("LowkeysatRange");
            }
        }
        // LowkeysatLevel
        [XmlElement]
        public CnaShortValue LowkeysatLevel
        {
            get { return m_lowkeysat_level; }
            set
            {
                // Stored without any check against LowkeysatRange.
                m_lowkeysat_level.m_valid = value.m_valid;
                m_lowkeysat_level.m_fource = !m_lowkeysat_level.m_fource;
                m_lowkeysat_level.m_value = value.m_value;
                NotifyChanged("LowkeysatLevel");
            }
        }

        // MonocolorSat
        [XmlElement]
        public CnaShortValue MonocolorSat
        {
            get { return m_monocolor_sat; }
            set
            {
                // Saturation and hue are set separately, so a change to one alone raises only its
                // own notification.
                m_monocolor_sat.m_valid = value.m_valid;
                m_monocolor_sat.m_fource = !m_monocolor_sat.m_fource;
                m_monocolor_sat.m_value = value.m_value;
                NotifyChanged("MonocolorSat");
            }
        }
        // MonocolorHue
        [XmlElement]
        public CnaShortValue MonocolorHue
        {
            get { return m_monocolor_hue; }
            set
            {
                // Any short is stored as given; this code imposes no hue range.
                m_monocolor_hue.m_valid = value.m_valid;
                m_monocolor_hue.m_fource = !m_monocolor_hue.m_fource;
                m_monocolor_hue.m_value = value.m_value;
                NotifyChanged("MonocolorHue");
            }
        }
        // MonocolorOn
        [XmlElement]
        public CnaBoolValue MonocolorOn
        {
            get { return m_monocolor_on; }
            set
            {
                // Turning this flag off keeps MonocolorSat and MonocolorHue as they were.
                m_monocolor_on.m_valid = value.m_valid;
                m_monocolor_on.m_fource = !m_monocolor_on.m_fource;
                m_monocolor_on.m_value = value.m_value;
                NotifyChanged("MonocolorOn");
            }
        }

        // CcsLevel
        [XmlElement]
        public CnaShortValue CcsLevel
        {
            get { return m_ccs_level; }
            set
            {
                // The level is stored whether or not CcsOn is set.
                m_ccs_level.m_valid = value.m_valid;
                m_ccs_level.m_fource = !m_ccs_level.m_fource;
                m_ccs_level.m_value = value.m_value;
                NotifyChanged("CcsLevel");
            }
        }
        // CcsOn
        [XmlElement]
        public CnaBoolValue CcsOn
        {
            get { return m_ccs_on; }
            set
            {
                // Toggling this flag leaves CcsLevel unchanged.
                m_ccs_on.m_valid = value.m_valid;
                m_ccs_on.m_fource = !m_ccs_on.m_fource;
                m_ccs_on.m_value = value.m_value;
                NotifyChanged("CcsOn");
            }
        }
        
        // NsLevel
        [XmlElement]
        public CnaByteValue NsLevel
        {
            get { return m_ns_level; }
            set
            {
                // A byte-sized level, stored as given, with no link to NsOn.
                m_ns_level.m_valid = value.m_valid;
                m_ns_level.m_fource = !m_ns_level.m_fource;
                m_ns_level.m_value = value.m_value;
                NotifyChanged("NsLevel");
            }
        }
        // NsOn
        [XmlElement]
        public CnaBoolValue NsOn
        {
            get { return m_ns_on; }
            set
            {
                // Only the on flag changes; NsLevel keeps its value.
                m_ns_on.m_valid = value.m_valid;
                m_ns_on.m_fource = !m_ns_on.m_fource;
                m_ns_on.m_value = value.m_value;
                NotifyChanged("NsOn");
            }
        }

        // ModeVfpwOn
        [XmlElement]
        public CnaBoolValue ModeVfpwOn
        {
            get { return m_mode_vfpw_on; }
            set
            {
                // Each mode flag below has its own field; turning one on here does not turn any
                // other off.
                m_mode_vfpw_on.m_valid = value.m_valid;
                m_mode_vfpw_on.m_fource = !m_mode_vfpw_on.m_fource;
                m_mode_vfpw_on.m_value = value.m_value;
                NotifyChanged("ModeVfpwOn");
            }
        }
        // ModeTest1On
        [XmlElement]
        public CnaBoolValue ModeTest1On
        {
            get { return m_mode_test1_on; }
            set
            {
                // Independent of the other test-mode flags; several can hold true at once as far
                // as this code goes.
                m_mode_test1_on.m_valid = value.m_valid;
                m_mode_test1_on.m_fource = !m_mode_test1_on.m_fource;
                m_mode_test1_on.m_value = value.m_value;
                NotifyChanged("ModeTest1On");
            }
        }
        // ModeTest2On
        [XmlElement]
        public CnaBoolValue ModeTest2On
        {
            get { return m_mode_test2_on; }
            set
            {
                // Stored and announced on its own, like the other test flags.
                m_mode_test2_on.m_valid = value.m_valid;
                m_mode_test2_on.m_fource = !m_mode_test2_on.m_fource;
                m_mode_test2_on.m_value = value.m_value;
                NotifyChanged("ModeTest2On");
            }
        }
        // ModeTest3On
        [XmlElement]
        public CnaBoolValue ModeTest3On
        {
            get { return m_mode_test3_on; }
            set
            {
                // Same copy, flip and notify steps, with the ModeTest3On name.
                m_mode_test3_on.m_valid = value.m_valid;
                m_mode_test3_on.m_fource = !m_mode_test3_on.m_fource;
                m_mode_test3_on.m_value = value.m_value;
                NotifyChanged("ModeTest3On");
            }
        }
        // ModeTest4On
        [XmlElement]
        public CnaBoolValue ModeTest4On
        {
            get { return m_mode_test4_on; }
            set
            {
                // No interlock with the other test flags.
                m_mode_test4_on.m_valid = value.m_valid;
                m_mode_test4_on.m_fource = !m_mode_test4_on.m_fource;
                m_mode_test4_on.m_value = value.m_value;
                NotifyChanged("ModeTest4On");
            }
        }
        // ModeTest5On
        [XmlElement]
        public CnaBoolValue ModeTest5On
        {
            get { return m_mode_test5_on; }
            set
            {
                // Updates only m_mode_test5_on.
                m_mode_test5_on.m_valid = value.m_valid;
                m_mode_test5_on.m_fource = !m_mode_test5_on.m_fource;
                m_mode_test5_on.m_value = value.m_value;
                NotifyChanged("ModeTest5On");
            }
        }
        // ModeTest6On
        [XmlElement]
        public CnaBoolValue ModeTest6On
        {
            get { return m_mode_test6_on; }
            set
            {
                // Updates only m_mode_test6_on.
                m_mode_test6_on.m_valid = value.m_valid;
                m_mode_test6_on.m_fource = !m_mode_test6_on.m_fource;
                m_mode_test6_on.m_value = value.m_value;
                NotifyChanged("ModeTest6On");
            }
        }
        // ModeBarsOn
        [XmlElement]
        public CnaBoolValue ModeBarsOn
        {
            get { return m_mode_bars_on; }
            set
            {
                // Independent of the test-mode flags; setting bars on does not clear them.
                m_mode_bars_on.m_valid = value.m_valid;
                m_mode_bars_on.m_fource = !m_mode_bars_on.m_fource;
                m_mode_bars_on.m_value = value.m_value;
                NotifyChanged("ModeBarsOn");
            }
        }
        // ModeCloseOn
        [XmlElement]
        public CnaBoolValue ModeCloseOn
        {
            get { return m_mode_close_on; }
            set
            {
                // Stored on its own, like the other mode flags.
                m_mode_close_on.m_valid = value.m_valid;
                m_mode_close_on.m_fource = !m_mode_close_on.m_fource;
                m_mode_close_on.m_value = value.m_value;
                NotifyChanged("ModeCloseOn");
            }
        }

        // ModeLevel
        [XmlIgnore]
        public CnaAutoSetupStatusValue ModeLevel
        {
            // XmlIgnore means XmlSerializer neither writes nor reads this property, so its value
            // does not survive a save and load through XML.
            get { return m_mode_level; }
            set
            {
                // CnaAutoSetupStatusValue is handled with the same m_valid, m_fource and m_value
                // steps as the other wrapper types.
                m_mode_level.m_valid = value.m_valid;
                m_mode_level.m_fource = !m_mode_level.m_fource;
                m_mode_level.m_value = value.m_value;
                NotifyChanged("ModeLevel");
            }
        }

        // StandardfileCount
        [XmlIgnore]
        public CnaByteValue StandardfileCount
        {
            // Also left out of XML, so it holds run-time state only.
            get { return m_standardfile_count; }
            set
            {
                // The count is stored as given; StandardfileRecalledNo is not checked against it.
                m_standardfile_count.m_valid = value.m_valid;
                m_standardfile_count.m_fource = !m_standardfile_count.m_fource;
                m_standardfile_count.m_value = value.m_value;
                NotifyChanged("StandardfileCount");
            }
        }
        // StandardfileRecalledNo
        [XmlIgnore]
        public CnaByteValue StandardfileRecalledNo
        {
            get { return m_standardfile_recalled_no; }
            set
            {
                // Not serialized; it may exceed StandardfileCount, since neither setter compares
                // the two.
                m_standardfile_recalled_no.m_valid = value.m_valid;
                m_standardfile_recalled_no.m_fource = !m_standardfile_recalled_no.m_fource;
                m_standardfile_recalled_no.m_value = value.m_value;
                NotifyChanged("StandardfileRecalledNo");
            }
        }
        // StandardfileNowRecall
        [XmlIgnore]
        public CnaBoolValue StandardfileNowRecall
        {
            get { return m_standardfile_now_recall; }
            set
            {
                // Left out of XML, so a reloaded object does not carry this flag over from the
                // saved data.
                m_standardfile_now_recall.m_valid = value.m_valid;
                m_standardfile_now_recall.m_fource = !m_standardfile_now_recall.m_fource;
                m_standardfile_now_recall.m_value = value.m_value;
                NotifyChanged("StandardfileNowRecall");
            }
        }

        // GainMasterDb
        [XmlElement]
        public CnaShortValue GainMasterDb
        {
            // The decibel level and GainMaster are separate fields; setting one does not update
            // the other.
            get { return m_gain_MasterDb; }
            set
            {
                // A short-typed gain level, stored with no conversion from or to GainMaster.
                m_gain_MasterDb.m_valid = value.m_valid;
                m_gain_MasterDb.m_fource = !m_gain_MasterDb.m_fource;
                m_gain_MasterDb.m_value = value.m_value;
                NotifyChanged("GainMasterDb");
            }
        }
        // GainMaster
        [XmlElement]
        public CnaByteValue GainMaster
        {
            get { return m_gain_master; }
            set
            {
                // A byte-typed gain selection, independent of GainMasterDb.
                m_gain_master.m_valid = value.m_valid;
                m_gain_master.m_fource = !m_gain_master.m_fource;
                m_gain_master.m_value = value.m_value;
                NotifyChanged("GainMaster");
            }
        }

        // FilterND
        [XmlElement]
        public CnaByteValue FilterND
        {
            get { return m_filter_nd; }
            set
            {
                // The ND and CC filter positions are separate byte fields, each announced under
                // its own name.
                m_filter_nd.m_valid = value.m_valid;
                m_filter_nd.m_fource = !m_filter_nd.m_fource;
                m_filter_nd.m_value = value.m_value;
                NotifyChanged("FilterND");
            }
        }
        // FilterCC
        [XmlElement]
        public CnaByteValue FilterCC
        {
            get { return m_filter_cc; }
            set
            {
                // Stored as given; FilterCtrlOn and Filter5600KOn do not influence it here.
                m_filter_cc.m_valid = value.m_valid;
                m_filter_cc.m_fource = !m_filter_cc.m_fource;
                m_filter_cc.m_value = value.m_value;
                NotifyChanged("FilterCC");
            }
        }
        // FilterCtrlOn
        [XmlElement]
        public CnaBoolValue FilterCtrlOn
        {
            get { return m_filter_ctrl_on; }
            set
            {
                // The control flag does not gate the filter values: FilterND and FilterCC can be
                // set while it is false.
                m_filter_ctrl_on.m_valid = value.m_valid;
                m_filter_ctrl_on.m_fource = !m_filter_ctrl_on.m_fource;
                m_filter_ctrl_on.m_value = value.m_value;
                NotifyChanged("FilterCtrlOn");
            }
        }
        // Filter5600KOn
        [XmlElement]
        public CnaBoolValue Filter5600KOn
        {
            get { return m_filter_5600k_on; }
            set
            {
                // An independent flag, stored without reference to FilterCC.
                m_filter_5600k_on.m_valid = value.m_valid;
                m_filter_5600k_on.m_fource = !m_filter_5600k_on.m_fource;
                m_filter_5600k_on.m_value = value.m_value;
                NotifyChanged("Filter5600KOn");
            }
        }
        // FilterToggleOn
        [XmlElement]
        public bool FilterToggleOn
        {
            // A plain bool rather than a wrapper, so it carries no validity flag and no m_fource.
            get { return m_filter_toggle_on; }
            set
            {
                // No NotifyChanged call here, so bound views are not told when this value changes.
                m_filter_toggle_on = value;
            }
        }

        // CharacterOn
        [XmlElement]
        public CnaBoolValue CharacterOn
        {
            get { return m_character_on; }
            set
            {
                // The on flag is separate from the page fields, which keep their values when it is
                // switched off.
                m_character_on.m_valid = value.m_valid;
                m_character_on.m_fource = !m_character_on.m_fource;
                m_character_on.m_value = value.m_value;
                NotifyChanged("CharacterOn");
            }
        }
        // MaxCharacterDisplayPage
        [XmlElement]
        public CnaByteValue MaxCharacterDisplayPage
        {
            get { return m_max_character_display_page; }
            set
            {
                // Stored as given; the current page is not clamped when this maximum is lowered.
                m_max_character_display_page.m_valid = value.m_valid;
                m_max_character_display_page.m_fource = !m_max_character_display_page.m_fource;
                m_max_character_display_page.m_value = value.m_value;
                NotifyChanged("MaxCharacterDisplayPage");
            }
        }
        // CharacterDisplayPage
        [XmlElement]
        public CnaByteValue CharacterDisplayPage
        {
            get { return m_character_display_page; }
            set
            {
                // The page is stored as given; this setter does not compare it with
                // MaxCharacterDisplayPage.
                m_character_display_page.m_valid = value.m_valid;
                m_character_display_page.m_fource = !m_character_display_page.m_fource;
                m_character_display_page.m_value = value.m_value;
                NotifyChanged("CharacterDisplayPage");
            }
        }

        // PreviewOn
        [XmlElement]
        public CnaBoolValue PreviewOn
        {
            get { return m_preview_on; }
            set
            {
                // PreviewOn and PreviewLedOn are separate fields; setting one does not set the
                // other.
                m_preview_on.m_valid = value.m_valid;
                m_preview_on.m_fource = !m_preview_on.m_fource;
                m_preview_on.m_value = value.m_value;
                NotifyChanged("PreviewOn");
            }
        }
        // PreviewLedOn
        [XmlElement]
        public CnaBoolValue PreviewLedOn
        {
            get { return m_preview_led_on; }
            set
            {
                // Changes only the LED flag, announced under its own name.
                m_preview_led_on.m_valid = value.m_valid;
                m_preview_led_on.m_fource = !m_preview_led_on.m_fource;
                m_preview_led_on.m_value = value.m_value;
                NotifyChanged("PreviewLedOn");
            }
        }

        // Iris
        [XmlElement]
        public CnaShortValue Iris
        {
            get { return m_iris; }
            set
            {
                // The iris position is stored whether or not AutoIrisOn is set; nothing here
                // blocks manual changes in auto mode.
                m_iris.m_valid = value.m_valid;
                m_iris.m_fource = !m_iris.m_fource;
                m_iris.m_value = value.m_value;
                NotifyChanged("Iris");
            }
        }

        // LensExtender
        [XmlIgnore]
        public CnaByteValue LensExtender
        {
            get { return m_lens_extender; }
            set
            {
                // XmlIgnore keeps the extender state out of saved XML, so it does not persist
                // across a save and load.
                m_lens_extender.m_valid = value.m_valid;
                m_lens_extender.m_fource = !m_lens_extender.m_fource;
                m_lens_extender.m_value = value.m_value;
                NotifyChanged("LensExtender");
            }
        }
        // DigitalExtender
        [XmlIgnore]
        public CnaByteValue DigitalExtender
        {
            get { return m_digital_extender; }
            set
            {
                // Also not serialized, and independent of LensExtender.
                m_digital_extender.m_valid = value.m_valid;
                m_digital_extender.m_fource = !m_digital_extender.m_fource;
                m_digital_extender.m_value = value.m_value;
                NotifyChanged("DigitalExtender");
            }
        }

        // AutoIrisOn
        [XmlElement]
        public CnaBoolValue AutoIrisOn
        {
            get { return m_auto_iris_on; }
            set
            {
                // The on flag and the four auto-iris parameters below are separate fields, each
                // announced on its own.
                m_auto_iris_on.m_valid = value.m_valid;
                m_auto_iris_on.m_fource = !m_auto_iris_on.m_fource;
                m_auto_iris_on.m_value = value.m_value;
                NotifyChanged("AutoIrisOn");
            }
        }
        // AutoIrisLevel
        [XmlElement]
        public CnaShortValue AutoIrisLevel
        {
            get { return m_auto_iris_level; }
            set
            {
                // The target level is stored as given, with no range check.
                m_auto_iris_level.m_valid = value.m_valid;
                m_auto_iris_level.m_fource = !m_auto_iris_level.m_fource;
                m_auto_iris_level.m_value = value.m_value;
                NotifyChanged("AutoIrisLevel");
            }
        }
        // AutoIrisAplRatio
        [XmlElement]
        public CnaShortValue AutoIrisAplRatio
        {
            get { return m_auto_iris_apl_ratio; }
            set
            {
                // An independent short value; changing it does not alter AutoIrisLevel.
                m_auto_iris_apl_ratio.m_valid = value.m_valid;
                m_auto_iris_apl_ratio.m_fource = !m_auto_iris_apl_ratio.m_fource;
                m_auto_iris_apl_ratio.m_value = value.m_value;
                NotifyChanged("AutoIrisAplRatio");
            }
        }
        // AutoIrisGainP
        [XmlElement]
        public CnaShortValue AutoIrisGainP
        {
            get { return m_auto_iris_gain_P; }
            set
            {
                // Stored without reference to the other auto-iris parameters.
                m_auto_iris_gain_P.m_valid = value.m_valid;
                m_auto_iris_gain_P.m_fource = !m_auto_iris_gain_P.m_fource;
                m_auto_iris_gain_P.m_value = value.m_value;
                NotifyChanged("AutoIrisGainP");
            }
        }
        // AutoIrisWindowPattern
        [XmlElement]
        public CnaByteValue AutoIrisWindowPattern
        {
            get { return m_auto_iris_window_pattern; }
            set
            {
                // A byte pattern selection, stored as given.
                m_auto_iris_window_pattern.m_valid = value.m_valid;
                m_auto_iris_window_pattern.m_fource = !m_auto_iris_window_pattern.m_fource;
                m_auto_iris_window_pattern.m_value = value.m_value;
                NotifyChanged("AutoIrisWindowPattern");
            }
        }

        // ShutterSlsOn
        [XmlElement]
        public CnaBoolValue ShutterSlsOn
        {
            get { return m_shutter_sls_on; }
            set
            {
                // The SLS on flag, its mode flag and its byte value are three separate fields.
                m_shutter_sls_on.m_valid = value.m_valid;
                m_shutter_sls_on.m_fource = !m_shutter_sls_on.m_fource;
                m_shutter_sls_on.m_value = value.m_value;
                NotifyChanged("ShutterSlsOn");
            }
        }
        // ShutterSlsMode
        [XmlElement]
        public CnaBoolValue ShutterSlsMode
        {
            get { return m_shutter_sls_mode; }
            set
            {
                // Unlike ShutterSls, this is a wrapped bool, so only true or false can be stored.
                m_shutter_sls_mode.m_valid = value.m_valid;
                m_shutter_sls_mode.m_fource = !m_shutter_sls_mode.m_fource;
                m_shutter_sls_mode.m_value = value.m_value;
                NotifyChanged("ShutterSlsMode");
            }
        }
        // ShutterSls
        [XmlElement]
        public CnaByteValue ShutterSls
        {
            get { return m_shutter_sls; }
            set
            {
                // The byte value is kept when ShutterSlsOn is switched off.
                m_shutter_sls.m_valid = value.m_valid;
                m_shutter_sls.m_fource = !m_shutter_sls.m_fource;
                m_shutter_sls.m_value = value.m_value;
                NotifyChanged("ShutterSls");
            }
        }

        // ShutterOn
        [XmlElement]
        public CnaBoolValue ShutterOn
        {
            get { return m_shutter_on; }
            set
            {
                // The shutter on flag, its mode flag, its byte value and the ECS flag are each
                // updated independently.
                m_shutter_on.m_valid = value.m_valid;
                m_shutter_on.m_fource = !m_shutter_on.m_fource;
                m_shutter_on.m_value = value.m_value;
                NotifyChanged("ShutterOn");
            }
        }
        // ShutterSSMode
        [XmlElement]
        public CnaBoolValue ShutterSSMode
        {
            get { return m_shutter_ss_mode; }
            set
            {
                // Setting the mode does not change the Shutter value.
                m_shutter_ss_mode.m_valid = value.m_valid;
                m_shutter_ss_mode.m_fource = !m_shutter_ss_mode.m_fource;
                m_shutter_ss_mode.m_value = value.m_value;
                NotifyChanged("ShutterSSMode");
            }
        }
        // Shutter
        [XmlElement]
        public CnaByteValue Shutter
        {
            get { return m_shutter; }
            set
            {
                // The byte value is stored as given; ShutterOn is not consulted.
                m_shutter.m_valid = value.m_valid;
                m_shutter.m_fource = !m_shutter.m_fource;
                m_shutter.m_value = value.m_value;
                NotifyChanged("Shutter");
            }
        }
        // ShutterEcsOn
        [XmlElement]
        public CnaBoolValue ShutterEcsOn
        {
            get { return m_shutter_ecs_on; }
            set
            {
                // Independent of ShutterOn; both can be true at once as far as these setters go.
                m_shutter_ecs_on.m_valid = value.m_valid;
                m_shutter_ecs_on.m_fource = !m_shutter_ecs_on.m_fource;
                m_shutter_ecs_on.m_value = value.m_value;
                NotifyChanged("ShutterEcsOn");
            }
        }
    }
}
