/*
 * Holds the shutter, scene-file, lens-file, flicker-reduction and SD processing settings of a
 * change-notifying object, most of them kept in Cna wrapper objects that carry an m_valid flag, an
 * m_value and an m_fource flag. Every wrapper-typed setter copies m_valid and m_value from the
 * incoming object into the existing backing field, inverts that field's m_fource, and then calls
 * NotifyChanged with the property's own name. ShutterMode has no field: it is worked out on each
 * read from the valid flags and values of ShutterSlsOn, ShutterEcsOn and ShutterOn. Properties
 * marked XmlElement are written to and read from XML by XmlSerializer under their property names.
 * ShutterMode, ShutterModeSelect, ScenefileStore, LensfileName and LensfileNameLen are kept out of
 * the XML. ShutterModeSelect, ScenefileStore and LensfileName replace their field outright instead
 * of copying into it.
 */
namespace Telririx.Common.CnaClassLibrary
{
    public partial class CnaValue : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Only the m_valid, m_fource and m_value members of the backing field are written. The
        /// object passed in is not stored, so changing it after the assignment does not reach this
        /// property. The getter hands out the backing field itself, and that field keeps its
        /// identity across every write.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaBoolValue ShutterEcsMode
        {
            get { return m_shutter_ecs_mode; }
            set
            {
                m_shutter_ecs_mode.m_valid = value.m_valid;
                // m_fource is inverted on every write, even when m_valid and m_value arrive
                // unchanged. Starting from false, one write makes it true and a second write makes
                // it false again, so it tracks whether the count of writes is odd or even, not
                // whether the value differs.
                m_shutter_ecs_mode.m_fource = !m_shutter_ecs_mode.m_fource;
                m_shutter_ecs_mode.m_value = value.m_value;
                // NotifyChanged runs only after all three members are written, so anything it
                // triggers reads the complete new state. The name is a string literal: renaming
                // the property does not update it, and the two must be kept equal by hand.
                NotifyChanged("ShutterEcsMode");
            }
        }
        /// <summary>
        /// When XmlSerializer reads an element it builds a new value object and assigns it through
        /// this setter. A load therefore also inverts m_fource and raises a notification for each
        /// element present in the XML, and leaves properties with no element untouched.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue ShutterEcs
        {
            get { return m_shutter_ecs; }
            set
            {
                // m_valid is copied before m_value, and a write whose m_valid is false still
                // copies the number and still notifies. Readers must check m_valid before trusting
                // m_value.
                m_shutter_ecs.m_valid = value.m_valid;
                m_shutter_ecs.m_fource = !m_shutter_ecs.m_fource;
                m_shutter_ecs.m_value = value.m_value;
                NotifyChanged("ShutterEcs");
            }
        }
        /// <summary>
        /// ShutterSEvsOn, ShutterSEvsMode and ShutterSEvs are written and announced one at a time.
        /// A handler that fires for one of them may still see the other two holding their earlier
        /// values.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaBoolValue ShutterSEvsOn
        {
            get { return m_shutter_sevs_on; }
            set
            {
                m_shutter_sevs_on.m_valid = value.m_valid;
                m_shutter_sevs_on.m_fource = !m_shutter_sevs_on.m_fource;
                m_shutter_sevs_on.m_value = value.m_value;
                NotifyChanged("ShutterSEvsOn");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaBoolValue ShutterSEvsMode
        {
            get { return m_shutter_sevs_mode; }
            set
            {
                m_shutter_sevs_mode.m_valid = value.m_valid;
                m_shutter_sevs_mode.m_fource = !m_shutter_sevs_mode.m_fource;
                m_shutter_sevs_mode.m_value = value.m_value;
                NotifyChanged("ShutterSEvsMode");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue ShutterSEvs
        {
            get { return m_shutter_sevs; }
            set
            {
                m_shutter_sevs.m_valid = value.m_valid;
                m_shutter_sevs.m_fource = !m_shutter_sevs.m_fource;
                m_shutter_sevs.m_value = value.m_value;
                NotifyChanged("ShutterSEvs");
            }
        }
        /// <summary>
        /// Recomputed on every read and never stored. Because nothing raises a notification under
        /// the name ShutterMode, a binding refreshes only when it reads the property again. The
        /// branches are tested in order, and the first match wins.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ShutterModeType ShutterMode
        {
            get
            {
                // SLS is tested before ECS. With ShutterSlsOn, ShutterEcsOn and ShutterOn all
                // valid and true, the result is SLS, not ECS.
                if (this.ShutterSlsOn.m_valid && this.ShutterSlsOn.m_value &&
                    this.ShutterOn.m_valid && this.ShutterOn.m_value)
                {
                    return ShutterModeType.SLS;
                }
                else if(this.ShutterEcsOn.m_valid && this.ShutterEcsOn.m_value &&
                    this.ShutterOn.m_valid && this.ShutterOn.m_value)
                {
                    return ShutterModeType.ECS;
                }
                else if (this.ShutterOn.m_valid && this.ShutterOn.m_value)
                {
                    return ShutterModeType.SHUTTER;
                }
                else if (this.ShutterOn.m_valid && !this.ShutterOn.m_value)
                {
                    return ShutterModeType.OFF;
                }
                else
                {
                    return ShutterModeType.NONE;
                }
            }
        }
        /// <summary>
        /// A stored choice kept apart from the computed ShutterMode. Writing it changes no Cna
        /// flag, and ShutterMode never reads it, so the two can disagree. It is excluded from XML,
        /// so after a load it keeps whatever value the object already had.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ShutterModeType ShutterModeSelect
        {
            get
            {
                return m_shutterModeSelect;
            }
            set
            {
                // Plain replacement with no check against the previous value: assigning the same
                // mode again still raises ShutterModeSelect.
                m_shutterModeSelect = value;
                NotifyChanged("ShutterModeSelect");
            }
        }
        /// <summary>
        /// A bare bool with no valid or m_fource flag. Each assignment replaces the field and
        /// notifies, even when the value is unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ScenefileStore
        {
            get { return m_scenefile_store; }
            set
            {
                m_scenefile_store = value;
                NotifyChanged("ScenefileStore");
            }
        }
        /// <summary>
        /// The XML element name defaults to the property name. Renaming ScenefileCount changes the
        /// element it is written under, and XML saved under the old name would no longer fill it on
        /// load.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaByteValue ScenefileCount
        {
            get { return m_scenefile_count; }
            set
            {
                m_scenefile_count.m_valid = value.m_valid;
                m_scenefile_count.m_fource = !m_scenefile_count.m_fource;
                m_scenefile_count.m_value = value.m_value;
                NotifyChanged("ScenefileCount");
            }
        }
        /// <summary>
        /// Written independently of ScenefileCount. Neither setter compares the recalled number
        /// with the count, so any pair of values is accepted and announced.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaByteValue ScenefileRecalledNo
        {
            get { return m_scenefile_recalled_no; }
            set
            {
                m_scenefile_recalled_no.m_valid = value.m_valid;
                m_scenefile_recalled_no.m_fource = !m_scenefile_recalled_no.m_fource;
                m_scenefile_recalled_no.m_value = value.m_value;
                NotifyChanged("ScenefileRecalledNo");
            }
        }
        /// <summary>
        /// Same copy, invert and notify write as the scene-file values. LensfileCount and
        /// LensfileRecalledNo are also set and announced separately, with no cross-check between
        /// them.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaByteValue LensfileCount
        {
            get { return m_lensfile_count; }
            set
            {
                m_lensfile_count.m_valid = value.m_valid;
                m_lensfile_count.m_fource = !m_lensfile_count.m_fource;
                m_lensfile_count.m_value = value.m_value;
                NotifyChanged("LensfileCount");
            }
         }
        [System.Xml.Serialization.XmlElement]
        public CnaByteValue LensfileRecalledNo
        {
            get { return m_lensfile_recalled_no; }
            set
            {
                m_lensfile_recalled_no.m_valid = value.m_valid;
                m_lensfile_recalled_no.m_fource = !m_lensfile_recalled_no.m_fource;
                m_lensfile_recalled_no.m_value = value.m_value;
                NotifyChanged("LensfileRecalledNo");
            }
        }
        /// <summary>
        /// Unlike the wrapper properties, the setter stores the array reference it is given. The
        /// caller and this object then share one array, changing an element raises no notification,
        /// and null is stored as given. Only assigning a whole array raises LensfileName.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CnaStringValue[] LensfileName
        {
            get { return m_lens_file_name; }
            set
            {
                m_lens_file_name = value;
                NotifyChanged("LensfileName");
            }
        }
        /// <summary>
        /// Also kept out of XML, like LensfileName, but written with the in-place copy and m_fource
        /// inversion instead of being replaced. Nothing here ties its value to the length of the
        /// LensfileName array, so the two are kept consistent only by the callers.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CnaByteValue LensfileNameLen
        {
            get { return m_lens_file_name_len; }
            set
            {
                m_lens_file_name_len.m_valid = value.m_valid;
                m_lens_file_name_len.m_fource = !m_lens_file_name_len.m_fource;
                m_lens_file_name_len.m_value = value.m_value;
                NotifyChanged("LensfileNameLen");
            }
        }
        /// <summary>
        /// Each flicker-reduction member is its own wrapper with its own valid flag. One member can
        /// be valid while another is not, and turning this flag off neither clears nor invalidates
        /// the others.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaBoolValue FlickerReductionOn
        {
            get { return m_flicker_reduction_on; }
            set
            {
                m_flicker_reduction_on.m_valid = value.m_valid;
                m_flicker_reduction_on.m_fource = !m_flicker_reduction_on.m_fource;
                m_flicker_reduction_on.m_value = value.m_value;
                NotifyChanged("FlickerReductionOn");
            }
        }
        /// <summary>
        /// Held as a CnaBoolValue, so this setting can express only two states plus its valid flag.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaBoolValue FlickerReductionPowerFrequency
        {
            get { return m_flicker_reduction_power_frequency; }
            set
            {
                m_flicker_reduction_power_frequency.m_valid = value.m_valid;
                m_flicker_reduction_power_frequency.m_fource = !m_flicker_reduction_power_frequency.m_fource;
                m_flicker_reduction_power_frequency.m_value = value.m_value;
                NotifyChanged("FlickerReductionPowerFrequency");
            }
        }
        /// <summary>
        /// Area and average mode use CnaByteValue while the gain and offset below use
        /// CnaShortValue. Changing a property's wrapper type changes what is written to and read
        /// from its XML element.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaByteValue FlickerReductionArea
        {
            get { return m_flicker_reduction_area; }
            set
            {
                m_flicker_reduction_area.m_valid = value.m_valid;
                m_flicker_reduction_area.m_fource = !m_flicker_reduction_area.m_fource;
                m_flicker_reduction_area.m_value = value.m_value;
                NotifyChanged("FlickerReductionArea");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaByteValue FlickerReductionAverageMode
        {
            get { return m_flicker_reduction_average_mode; }
            set
            {
                m_flicker_reduction_average_mode.m_valid = value.m_valid;
                m_flicker_reduction_average_mode.m_fource = !m_flicker_reduction_average_mode.m_fource;
                m_flicker_reduction_average_mode.m_value = value.m_value;
                NotifyChanged("FlickerReductionAverageMode");
            }
        }
        /// <summary>
        /// Gain master and offset master are separate values that are written and notified one at a
        /// time. No setter here derives one from the other or limits its range.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue FlickerReductionGainMaster
        {
            get { return m_flicker_reduction_gain_master; }
            set
            {
                m_flicker_reduction_gain_master.m_valid = value.m_valid;
                m_flicker_reduction_gain_master.m_fource = !m_flicker_reduction_gain_master.m_fource;
                m_flicker_reduction_gain_master.m_value = value.m_value;
                NotifyChanged("FlickerReductionGainMaster");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue FlickerReductionOffsetMaster
        {
            get { return m_flicker_reduction_offset_master; }
            set
            {
                m_flicker_reduction_offset_master.m_valid = value.m_valid;
                m_flicker_reduction_offset_master.m_fource = !m_flicker_reduction_offset_master.m_fource;
                m_flicker_reduction_offset_master.m_value = value.m_value;
                NotifyChanged("FlickerReductionOffsetMaster");
            }
        }
        /// <summary>
        /// The SD_ properties follow the same copy, invert and notify write. No setter checks
        /// ranges, so any number the incoming value holds is copied and announced as is.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaBoolValue SD_GammaOn
        {
            get { return m_sd_gamma_on; }
            set 
            {
                m_sd_gamma_on.m_valid = value.m_valid;
                m_sd_gamma_on.m_fource = !m_sd_gamma_on.m_fource;
                m_sd_gamma_on.m_value = value.m_value;
                NotifyChanged("SD_GammaOn");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_GammaMaster
        {
            get { return m_sd_gamma_master; }
            set 
            {
                m_sd_gamma_master.m_valid = value.m_valid;
                m_sd_gamma_master.m_fource = !m_sd_gamma_master.m_fource;
                m_sd_gamma_master.m_value = value.m_value;
                NotifyChanged("SD_GammaMaster");
            }
        }
        /// <summary>
        /// SD_MatrixOn, SD_PresetMatrixOn, SD_UserMatrixOn and SD_MultiMatrixOn are independent
        /// flags. Setting one leaves the other three untouched, and nothing here makes them
        /// mutually exclusive.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaBoolValue SD_MatrixOn
        {
            get { return m_sd_matrix_on; }
            set 
            {
                m_sd_matrix_on.m_valid = value.m_valid;
                m_sd_matrix_on.m_fource = !m_sd_matrix_on.m_fource;
                m_sd_matrix_on.m_value = value.m_value;
                NotifyChanged("SD_MatrixOn");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaBoolValue SD_PresetMatrixOn
        {
            get { return m_sd_preset_matrix_on; }
            set 
            {
                m_sd_preset_matrix_on.m_valid = value.m_valid;
                m_sd_preset_matrix_on.m_fource = !m_sd_preset_matrix_on.m_fource;
                m_sd_preset_matrix_on.m_value = value.m_value;
                NotifyChanged("SD_PresetMatrixOn");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaBoolValue SD_UserMatrixOn
        {
            get { return m_sd_user_matrix_on; }
            set 
            {
                m_sd_user_matrix_on.m_valid = value.m_valid;
                m_sd_user_matrix_on.m_fource = !m_sd_user_matrix_on.m_fource;
                m_sd_user_matrix_on.m_value = value.m_value;
                NotifyChanged("SD_UserMatrixOn");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaBoolValue SD_MultiMatrixOn
        {
            get { return m_sd_multi_matrix_on; }
            set
            {
                m_sd_multi_matrix_on.m_valid = value.m_valid;
                m_sd_multi_matrix_on.m_fource = !m_sd_multi_matrix_on.m_fource;
                m_sd_multi_matrix_on.m_value = value.m_value;
                NotifyChanged("SD_MultiMatrixOn");
            }
        }
        /// <summary>
        /// SD_MatrixRG through SD_MatrixBG cover every ordered pair of two different letters from
        /// R, G and B, six in all. Each is a separate CnaShortValue with its own valid flag and its
        /// own notification.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_MatrixRG
        {
            get { return m_sd_matrix_rg; }
            set 
            {
                m_sd_matrix_rg.m_valid = value.m_valid;
                m_sd_matrix_rg.m_fource = !m_sd_matrix_rg.m_fource;
                m_sd_matrix_rg.m_value = value.m_value;
                NotifyChanged("SD_MatrixRG");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_MatrixGB
        {
            get { return m_sd_matrix_gb; }
            set 
            {
                m_sd_matrix_gb.m_valid = value.m_valid;
                m_sd_matrix_gb.m_fource = !m_sd_matrix_gb.m_fource;
                m_sd_matrix_gb.m_value = value.m_value;
                NotifyChanged("SD_MatrixGB");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_MatrixBR
        {
            get { return m_sd_matrix_br; }
            set 
            {
                m_sd_matrix_br.m_valid = value.m_valid;
                m_sd_matrix_br.m_fource = !m_sd_matrix_br.m_fource;
                m_sd_matrix_br.m_value = value.m_value;
                NotifyChanged("SD_MatrixBR");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_MatrixRB
        {
            get { return m_sd_matrix_rb; }
            set 
            {
                m_sd_matrix_rb.m_valid = value.m_valid;
                m_sd_matrix_rb.m_fource = !m_sd_matrix_rb.m_fource;
                m_sd_matrix_rb.m_value = value.m_value;
                NotifyChanged("SD_MatrixRB");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_MatrixGR
        {
            get { return m_sd_matrix_gr; }
            set 
            {
                m_sd_matrix_gr.m_valid = value.m_valid;
                m_sd_matrix_gr.m_fource = !m_sd_matrix_gr.m_fource;
                m_sd_matrix_gr.m_value = value.m_value;
                NotifyChanged("SD_MatrixGR");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_MatrixBG
        {
            get { return m_sd_matrix_bg; }
            set 
            {
                m_sd_matrix_bg.m_valid = value.m_valid;
                m_sd_matrix_bg.m_fource = !m_sd_matrix_bg.m_fource;
                m_sd_matrix_bg.m_value = value.m_value;
                NotifyChanged("SD_MatrixBG");
            }
        }
        /// <summary>
        /// SD_Matrix1Hue to SD_Matrix16Hue are sixteen named properties with no array or index
        /// behind them. Code that walks all hue entries must name each one, and adding an entry
        /// means a new field, property, XML element and notification string.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix1Hue
        {
            get { return m_sd_matrix1_hue; }
            set 
            {
                m_sd_matrix1_hue.m_valid = value.m_valid;
                m_sd_matrix1_hue.m_fource = !m_sd_matrix1_hue.m_fource;
                m_sd_matrix1_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix1Hue");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix2Hue
        {
            get { return m_sd_matrix2_hue; }
            set 
            {
                m_sd_matrix2_hue.m_valid = value.m_valid;
                m_sd_matrix2_hue.m_fource = !m_sd_matrix2_hue.m_fource;
                m_sd_matrix2_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix2Hue");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix3Hue
        {
            get { return m_sd_matrix3_hue; }
            set 
            {
                m_sd_matrix3_hue.m_valid = value.m_valid;
                m_sd_matrix3_hue.m_fource = !m_sd_matrix3_hue.m_fource;
                m_sd_matrix3_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix3Hue");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix4Hue
        {
            get { return m_sd_matrix4_hue; }
            set 
            {
                m_sd_matrix4_hue.m_valid = value.m_valid;
                m_sd_matrix4_hue.m_fource = !m_sd_matrix4_hue.m_fource;
                m_sd_matrix4_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix4Hue");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix5Hue
        {
            get { return m_sd_matrix5_hue; }
            set 
            {
                m_sd_matrix5_hue.m_valid = value.m_valid;
                m_sd_matrix5_hue.m_fource = !m_sd_matrix5_hue.m_fource;
                m_sd_matrix5_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix5Hue");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix6Hue
        {
            get { return m_sd_matrix6_hue; }
            set 
            {
                m_sd_matrix6_hue.m_valid = value.m_valid;
                m_sd_matrix6_hue.m_fource = !m_sd_matrix6_hue.m_fource;
                m_sd_matrix6_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix6Hue");
            }
        }      
        /// <summary>
        /// The notification string carries the entry number, and here it matches its own property.
        /// When copying this block for a new entry, the number must be changed in the field name
        /// and in the string alike.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix7Hue
        {
            get { return m_sd_matrix7_hue; }
            set 
            {
                m_sd_matrix7_hue.m_valid = value.m_valid;
                m_sd_matrix7_hue.m_fource = !m_sd_matrix7_hue.m_fource;
                m_sd_matrix7_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix7Hue");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix8Hue
        {
            get { return m_sd_matrix8_hue; }
            set 
            {
                m_sd_matrix8_hue.m_valid = value.m_valid;
                m_sd_matrix8_hue.m_fource = !m_sd_matrix8_hue.m_fource;
                m_sd_matrix8_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix8Hue");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix9Hue
        {
            get { return m_sd_matrix9_hue; }
            set 
            {
                m_sd_matrix9_hue.m_valid = value.m_valid;
                m_sd_matrix9_hue.m_fource = !m_sd_matrix9_hue.m_fource;
                m_sd_matrix9_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix9Hue");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix10Hue
        {
            get { return m_sd_matrix10_hue; }
            set 
            {
                m_sd_matrix10_hue.m_valid = value.m_valid;
                m_sd_matrix10_hue.m_fource = !m_sd_matrix10_hue.m_fource;
                m_sd_matrix10_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix10Hue");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix11Hue
        {
            get { return m_sd_matrix11_hue; }
            set 
            {
                m_sd_matrix11_hue.m_valid = value.m_valid;
                m_sd_matrix11_hue.m_fource = !m_sd_matrix11_hue.m_fource;
                m_sd_matrix11_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix11Hue");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix12Hue
        {
            get { return m_sd_matrix12_hue; }
            set 
            {
                m_sd_matrix12_hue.m_valid = value.m_valid;
                m_sd_matrix12_hue.m_fource = !m_sd_matrix12_hue.m_fource;
                m_sd_matrix12_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix12Hue");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix13Hue
        {
            get { return m_sd_matrix13_hue; }
            set 
            {
                m_sd_matrix13_hue.m_valid = value.m_valid;
                m_sd_matrix13_hue.m_fource = !m_sd_matrix13_hue.m_fource;
                m_sd_matrix13_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix13Hue");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix14Hue
        {
            get { return m_sd_matrix14_hue; }
            set 
            {
                m_sd_matrix14_hue.m_valid = value.m_valid;
                m_sd_matrix14_hue.m_fource = !m_sd_matrix14_hue.m_fource;
                m_sd_matrix14_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix14Hue");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix15Hue
        {
            get { return m_sd_matrix15_hue; }
            set 
            {
                m_sd_matrix15_hue.m_valid = value.m_valid;
                m_sd_matrix15_hue.m_fource = !m_sd_matrix15_hue.m_fource;
                m_sd_matrix15_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix15Hue");
            }
        }       
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix16Hue
        {
            get { return m_sd_matrix16_hue; }
            set 
            {
                m_sd_matrix16_hue.m_valid = value.m_valid;
                m_sd_matrix16_hue.m_fource = !m_sd_matrix16_hue.m_fource;
                m_sd_matrix16_hue.m_value = value.m_value;
                NotifyChanged("SD_Matrix16Hue");
            }
        }
        /// <summary>
        /// Same sixteen-entry layout as the hue values. Entry n here and SD_MatrixnHue are separate
        /// wrappers, so one can be valid while its partner is not, and they are announced one at a
        /// time.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix1Saturation
        {
            get { return m_sd_matrix1_saturation; }
            set 
            {
                m_sd_matrix1_saturation.m_valid = value.m_valid;
                m_sd_matrix1_saturation.m_fource = !m_sd_matrix1_saturation.m_fource;
                m_sd_matrix1_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix1Saturation");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix2Saturation
        {
            get { return m_sd_matrix2_saturation; }
            set 
            {
                m_sd_matrix2_saturation.m_valid = value.m_valid;
                m_sd_matrix2_saturation.m_fource = !m_sd_matrix2_saturation.m_fource;
                m_sd_matrix2_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix2Saturation");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix3Saturation
        {
            get { return m_sd_matrix3_saturation; }
            set 
            {
                m_sd_matrix3_saturation.m_valid = value.m_valid;
                m_sd_matrix3_saturation.m_fource = !m_sd_matrix3_saturation.m_fource;
                m_sd_matrix3_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix3Saturation");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix4Saturation
        {
            get { return m_sd_matrix4_saturation; }
            set 
            {
                m_sd_matrix4_saturation.m_valid = value.m_valid;
                m_sd_matrix4_saturation.m_fource = !m_sd_matrix4_saturation.m_fource;
                m_sd_matrix4_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix4Saturation");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix5Saturation
        {
            get { return m_sd_matrix5_saturation; }
            set 
            {
                m_sd_matrix5_saturation.m_valid = value.m_valid;
                m_sd_matrix5_saturation.m_fource = !m_sd_matrix5_saturation.m_fource;
                m_sd_matrix5_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix5Saturation");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix6Saturation
        {
            get { return m_sd_matrix6_saturation; }
            set 
            {
                m_sd_matrix6_saturation.m_valid = value.m_valid;
                m_sd_matrix6_saturation.m_fource = !m_sd_matrix6_saturation.m_fource;
                m_sd_matrix6_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix6Saturation");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix7Saturation
        {
            get { return m_sd_matrix7_saturation; }
            set 
            {
                m_sd_matrix7_saturation.m_valid = value.m_valid;
                m_sd_matrix7_saturation.m_fource = !m_sd_matrix7_saturation.m_fource;
                m_sd_matrix7_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix7Saturation");
            }
        }
        /// <summary>
        /// Like every wrapper setter in this file, the setter only flips m_fource on the field it
        /// owns. Writing one saturation entry leaves the m_fource flags of the other fifteen, and
        /// of the hue entries, as they were.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix8Saturation
        {
            get { return m_sd_matrix8_saturation; }
            set 
            {
                m_sd_matrix8_saturation.m_valid = value.m_valid;
                m_sd_matrix8_saturation.m_fource = !m_sd_matrix8_saturation.m_fource;
                m_sd_matrix8_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix8Saturation");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix9Saturation
        {
            get { return m_sd_matrix9_saturation; }
            set 
            {
                m_sd_matrix9_saturation.m_valid = value.m_valid;
                m_sd_matrix9_saturation.m_fource = !m_sd_matrix9_saturation.m_fource;
                m_sd_matrix9_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix9Saturation");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix10Saturation
        {
            get { return m_sd_matrix10_saturation; }
            set 
            {
                m_sd_matrix10_saturation.m_valid = value.m_valid;
                m_sd_matrix10_saturation.m_fource = !m_sd_matrix10_saturation.m_fource;
                m_sd_matrix10_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix10Saturation");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix11Saturation
        {
            get { return m_sd_matrix11_saturation; }
            set 
            {
                m_sd_matrix11_saturation.m_valid = value.m_valid;
                m_sd_matrix11_saturation.m_fource = !m_sd_matrix11_saturation.m_fource;
                m_sd_matrix11_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix11Saturation");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix12Saturation
        {
            get { return m_sd_matrix12_saturation; }
            set 
            {
                m_sd_matrix12_saturation.m_valid = value.m_valid;
                m_sd_matrix12_saturation.m_fource = !m_sd_matrix12_saturation.m_fource;
                m_sd_matrix12_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix12Saturation");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix13Saturation
        {
            get { return m_sd_matrix13_saturation; }
            set 
            {
                m_sd_matrix13_saturation.m_valid = value.m_valid;
                m_sd_matrix13_saturation.m_fource = !m_sd_matrix13_saturation.m_fource;
                m_sd_matrix13_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix13Saturation");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix14Saturation
        {
            get { return m_sd_matrix14_saturation; }
            set 
            {
                m_sd_matrix14_saturation.m_valid = value.m_valid;
                m_sd_matrix14_saturation.m_fource = !m_sd_matrix14_saturation.m_fource;
                m_sd_matrix14_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix14Saturation");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix15Saturation
        {
            get { return m_sd_matrix15_saturation; }
            set 
            {
                m_sd_matrix15_saturation.m_valid = value.m_valid;
                m_sd_matrix15_saturation.m_fource = !m_sd_matrix15_saturation.m_fource;
                m_sd_matrix15_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix15Saturation");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_Matrix16Saturation
        {
            get { return m_sd_matrix16_saturation; }
            set 
            {
                m_sd_matrix16_saturation.m_valid = value.m_valid;
                m_sd_matrix16_saturation.m_fource = !m_sd_matrix16_saturation.m_fource;
                m_sd_matrix16_saturation.m_value = value.m_value;
                NotifyChanged("SD_Matrix16Saturation");
            }
        }
        /// <summary>
        /// The detail on flag is separate from the level, limiter, crispening and frequency values
        /// below. Turning it off does not clear or invalidate them, and a consumer must read the
        /// flag and each value on its own.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaBoolValue SD_DetailOn
        {
            get { return m_sd_detail_on; }
            set 
            {
                m_sd_detail_on.m_valid = value.m_valid;
                m_sd_detail_on.m_fource = !m_sd_detail_on.m_fource;
                m_sd_detail_on.m_value = value.m_value;
                NotifyChanged("SD_DetailOn");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_DetailLevel
        {
            get { return m_sd_detail_level; }
            set
            {
                m_sd_detail_level.m_valid = value.m_valid;
                m_sd_detail_level.m_fource = !m_sd_detail_level.m_fource;
                m_sd_detail_level.m_value = value.m_value;
                NotifyChanged("SD_DetailLevel");
            }
        }
        /// <summary>
        /// SD_DetailLimiter, SD_DetailWhiteLimiter and SD_DetailBlackLimiter are three independent
        /// values. None of their setters reads or adjusts the others, so any combination can be
        /// stored.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_DetailLimiter
        {
            get { return m_sd_detail_limiter; }
            set
            {
                m_sd_detail_limiter.m_valid = value.m_valid;
                m_sd_detail_limiter.m_fource = !m_sd_detail_limiter.m_fource;
                m_sd_detail_limiter.m_value = value.m_value;
                NotifyChanged("SD_DetailLimiter");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_DetailWhiteLimiter
        {
            get { return m_sd_detail_white_limiter; }
            set
            {
                m_sd_detail_white_limiter.m_valid = value.m_valid;
                m_sd_detail_white_limiter.m_fource = !m_sd_detail_white_limiter.m_fource;
                m_sd_detail_white_limiter.m_value = value.m_value;
                NotifyChanged("SD_DetailWhiteLimiter");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_DetailBlackLimiter
        {
            get { return m_sd_detail_black_limiter; }
            set
            {
                m_sd_detail_black_limiter.m_valid = value.m_valid;
                m_sd_detail_black_limiter.m_fource = !m_sd_detail_black_limiter.m_fource;
                m_sd_detail_black_limiter.m_value = value.m_value;
                NotifyChanged("SD_DetailBlackLimiter");
            }
        }
        /// <summary>
        /// Crispening and frequency use the same copy, invert and notify write. Any change here
        /// reaches listeners only under the exact strings SD_DetailCrispening and
        /// SD_DetailFrequency.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_DetailCrispening
        {
            get { return m_sd_detail_crispening; }
            set
            {
                m_sd_detail_crispening.m_valid = value.m_valid;
                m_sd_detail_crispening.m_fource = !m_sd_detail_crispening.m_fource;
                m_sd_detail_crispening.m_value = value.m_value;
                NotifyChanged("SD_DetailCrispening");
            }
        }
        [System.Xml.Serialization.XmlElement]
        public CnaShortValue SD_DetailFrequency
        {
            get { return m_sd_detail_frequency; }
            set
            {
                m_sd_detail_frequency.m_valid = value.m_valid;
                m_sd_detail_frequency.m_fource = !m_sd_detail_frequency.m_fource;
                m_sd_detail_frequency.m_value = value.m_value;
                NotifyChanged("SD_DetailFrequency");
            }
        }

    }
}
