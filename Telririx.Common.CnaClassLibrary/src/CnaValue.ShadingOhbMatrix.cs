/*
 * Holds a long run of settings on the partial CnaValue class, each one a property over a private
 * wrapper field that carries m_valid, m_value and m_fource. Every setter follows one pattern: it
 * copies m_valid and m_value from the incoming wrapper into the held one, flips the held m_fource,
 * and only then calls NotifyChanged with the property's own name. Getters hand back the held field
 * directly. XmlSerializer attributes decide what is persisted: every property is written as a
 * child element named after the property, except the two auto-setup status properties, which are
 * marked XmlIgnore. The properties share no state with one another, because each setter touches
 * only its own backing field.
 */
using System.ComponentModel;
using System.Xml.Serialization;
namespace Telririx.Common.CnaClassLibrary
{
    public partial class CnaValue : INotifyPropertyChanged
    {
        /// <summary>
        /// XmlElement with no name makes XmlSerializer use the property name as the element name,
        /// so renaming SD_DetailHvRatio would stop existing XML from loading into it. An element
        /// missing from the XML leaves the field as it was when the object was created.
        /// </summary>
        [XmlElement]
        public CnaShortValue SD_DetailHvRatio
        {
            // Returns the held wrapper itself rather than a new one built from its parts, so a
            // reader sees whatever m_valid, m_value and m_fource the last set left there.
            get { return m_sd_detail_hv_ratio; }
            set
            {
                // Only m_valid and m_value are taken from the incoming wrapper. Any m_fource the
                // caller put in value is ignored, because the held m_fource is derived from its
                // own previous state instead.
                m_sd_detail_hv_ratio.m_valid = value.m_valid;
                // m_fource flips on every set, whatever the new value is. Starting from false, one
                // set gives true and a second set gives false again, so after an even number of
                // sets it is back where it began. A set that repeats the same m_valid and m_value
                // still changes this member.
                m_sd_detail_hv_ratio.m_fource = !m_sd_detail_hv_ratio.m_fource;
                m_sd_detail_hv_ratio.m_value = value.m_value;
                // NotifyChanged comes after all three writes, so anything it triggers reads a
                // fully updated wrapper. It is called even when only m_fource changed. The string
                // must match the property name exactly, so a rename has to update both.
                NotifyChanged("SD_DetailHvRatio");
            }
        }
        /// <summary>
        /// During XmlSerializer loading, this setter runs once for each SD_DetailLevelDepend
        /// element that is read. Deserializing a document therefore flips m_fource and calls
        /// NotifyChanged just as a set from code would.
        /// </summary>
        [XmlElement]
        public CnaShortValue SD_DetailLevelDepend
        {
            get { return m_sd_detail_level_depend; }
            set
            {
                // m_valid is written first, but nothing observes the wrapper before NotifyChanged
                // at the end, so the order of the three member writes has no visible effect. Only
                // keeping NotifyChanged last matters.
                m_sd_detail_level_depend.m_valid = value.m_valid;
                m_sd_detail_level_depend.m_fource = !m_sd_detail_level_depend.m_fource;
                m_sd_detail_level_depend.m_value = value.m_value;
                NotifyChanged("SD_DetailLevelDepend");
            }
        }
        /// <summary>
        /// Both m_valid and m_value are always overwritten together. A caller that only wants to
        /// change m_value must still pass the current m_valid, or validity will follow whatever the
        /// incoming wrapper held.
        /// </summary>
        [XmlElement]
        public CnaShortValue SD_DetailComb
        {
            get { return m_sd_detail_comb; }
            set
            {
                // m_valid is copied even when it is false. A set can mark the held value invalid
                // while still replacing m_value with whatever number the caller sent, because the
                // setter does not skip invalid input.
                m_sd_detail_comb.m_valid = value.m_valid;
                m_sd_detail_comb.m_fource = !m_sd_detail_comb.m_fource;
                m_sd_detail_comb.m_value = value.m_value;
                NotifyChanged("SD_DetailComb");
            }
        }
        /// <summary>
        /// CrossColorReduceOn wraps a CnaBoolValue rather than a CnaShortValue. Its setter still
        /// follows the same copy, flip and notify steps, so m_value here has the type that wrapper
        /// declares.
        /// </summary>
        [XmlElement]
        public CnaBoolValue CrossColorReduceOn
        {
            // Writing through the members of the returned wrapper, where its type allows that,
            // bypasses this setter: no m_fource flip and no NotifyChanged call happen.
            get { return m_cross_color_reduce_on; }
            set
            {
                m_cross_color_reduce_on.m_valid = value.m_valid;
                m_cross_color_reduce_on.m_fource = !m_cross_color_reduce_on.m_fource;
                m_cross_color_reduce_on.m_value = value.m_value;
                NotifyChanged("CrossColorReduceOn");
            }
        }
        /// <summary>
        /// The backing field name differs from the property name here. SD_DetailCrsColLevel is
        /// stored in m_sd_detail_cc_level, and SD_DetailCrsColCoring below is stored in
        /// m_sd_detail_cc_coring, so searching for the property name alone will not find the field.
        /// </summary>
        [XmlElement]
        public CnaShortValue SD_DetailCrsColLevel
        {
            get { return m_sd_detail_cc_level; }
            set
            {
                // Example: the held wrapper is m_valid false, m_value 0, m_fource false, and the
                // incoming value is m_valid true, m_value 5. After the set, the held wrapper is
                // true, 5, true.
                m_sd_detail_cc_level.m_valid = value.m_valid;
                m_sd_detail_cc_level.m_fource = !m_sd_detail_cc_level.m_fource;
                m_sd_detail_cc_level.m_value = value.m_value;
                NotifyChanged("SD_DetailCrsColLevel");
            }
        }
        /// <summary>
        /// The setter copies into the held wrapper instead of replacing it. Assigning value
        /// straight to the field would import the caller's m_fource instead of flipping the
        /// existing one.
        /// </summary>
        [XmlElement]
        public CnaShortValue SD_DetailCrsColCoring
        {
            get { return m_sd_detail_cc_coring; }
            set
            {
                // The coring level has no link in code to SD_DetailCrsColLevel or
                // CrossColorReduceOn. Setting it does not read or change either of them.
                m_sd_detail_cc_coring.m_valid = value.m_valid;
                m_sd_detail_cc_coring.m_fource = !m_sd_detail_cc_coring.m_fource;
                m_sd_detail_cc_coring.m_value = value.m_value;
                NotifyChanged("SD_DetailCrsColCoring");
            }
        }
        /// <summary>
        /// The white shading block of twelve CnaShortValue properties starts here. The order is
        /// horizontal Saw, horizontal Para, vertical Saw, vertical Para, and each of those is split
        /// into R, G and B. All twelve use the identical setter.
        /// </summary>
        [XmlElement]
        public CnaShortValue WhiteShadingHSawR
        {
            get { return m_white_shading_H_Saw_R; }
            set
            {
                m_white_shading_H_Saw_R.m_valid = value.m_valid;
                m_white_shading_H_Saw_R.m_fource = !m_white_shading_H_Saw_R.m_fource;
                m_white_shading_H_Saw_R.m_value = value.m_value;
                // The name string follows the property, WhiteShadingHSawR, and not the field's
                // mixed-case m_white_shading_H_Saw_R. A typo here would pass NotifyChanged a name
                // that no property has.
                NotifyChanged("WhiteShadingHSawR");
            }
        }
        [XmlElement]
        public CnaShortValue WhiteShadingHSawG
        {
            get { return m_white_shading_H_Saw_G; }
            set
            {
                m_white_shading_H_Saw_G.m_valid = value.m_valid;
                m_white_shading_H_Saw_G.m_fource = !m_white_shading_H_Saw_G.m_fource;
                m_white_shading_H_Saw_G.m_value = value.m_value;
                // Each color channel has its own property. Setting all three HSaw channels takes
                // three separate sets and three NotifyChanged calls, and each channel's m_fource
                // flips independently.
                NotifyChanged("WhiteShadingHSawG");
            }
        }
        [XmlElement]
        public CnaShortValue WhiteShadingHSawB
        {
            get { return m_white_shading_H_Saw_B; }
            set
            {
                m_white_shading_H_Saw_B.m_valid = value.m_valid;
                m_white_shading_H_Saw_B.m_fource = !m_white_shading_H_Saw_B.m_fource;
                m_white_shading_H_Saw_B.m_value = value.m_value;
                NotifyChanged("WhiteShadingHSawB");
            }
        }
        /// <summary>
        /// HPara shares the horizontal direction with HSaw but has separate fields. A Saw set
        /// leaves the Para values and their m_fource untouched.
        /// </summary>
        [XmlElement]
        public CnaShortValue WhiteShadingHParaR
        {
            get { return m_white_shading_H_Para_R; }
            set
            {
                m_white_shading_H_Para_R.m_valid = value.m_valid;
                m_white_shading_H_Para_R.m_fource = !m_white_shading_H_Para_R.m_fource;
                m_white_shading_H_Para_R.m_value = value.m_value;
                NotifyChanged("WhiteShadingHParaR");
            }
        }
        [XmlElement]
        public CnaShortValue WhiteShadingHParaG
        {
            get { return m_white_shading_H_Para_G; }
            set
            {
                m_white_shading_H_Para_G.m_valid = value.m_valid;
                m_white_shading_H_Para_G.m_fource = !m_white_shading_H_Para_G.m_fource;
                m_white_shading_H_Para_G.m_value = value.m_value;
                NotifyChanged("WhiteShadingHParaG");
            }
        }
        [XmlElement]
        public CnaShortValue WhiteShadingHParaB
        {
            get { return m_white_shading_H_Para_B; }
            set
            {
                m_white_shading_H_Para_B.m_valid = value.m_valid;
                m_white_shading_H_Para_B.m_fource = !m_white_shading_H_Para_B.m_fource;
                m_white_shading_H_Para_B.m_value = value.m_value;
                NotifyChanged("WhiteShadingHParaB");
            }
        }
        /// <summary>
        /// The vertical entries mirror the horizontal ones, with V in both the property and field
        /// names. H and V never share a backing field, so changing one leaves the other as it was.
        /// </summary>
        [XmlElement]
        public CnaShortValue WhiteShadingVSawR
        {
            get { return m_white_shading_V_Saw_R; }
            set
            {
                m_white_shading_V_Saw_R.m_valid = value.m_valid;
                m_white_shading_V_Saw_R.m_fource = !m_white_shading_V_Saw_R.m_fource;
                m_white_shading_V_Saw_R.m_value = value.m_value;
                NotifyChanged("WhiteShadingVSawR");
            }
        }
        [XmlElement]
        public CnaShortValue WhiteShadingVSawG
        {
            get { return m_white_shading_V_Saw_G; }
            set
            {
                m_white_shading_V_Saw_G.m_valid = value.m_valid;
                m_white_shading_V_Saw_G.m_fource = !m_white_shading_V_Saw_G.m_fource;
                m_white_shading_V_Saw_G.m_value = value.m_value;
                NotifyChanged("WhiteShadingVSawG");
            }
        }
        [XmlElement]
        public CnaShortValue WhiteShadingVSawB
        {
            get { return m_white_shading_V_Saw_B; }
            set
            {
                m_white_shading_V_Saw_B.m_valid = value.m_valid;
                m_white_shading_V_Saw_B.m_fource = !m_white_shading_V_Saw_B.m_fource;
                m_white_shading_V_Saw_B.m_value = value.m_value;
                NotifyChanged("WhiteShadingVSawB");
            }
        }
        /// <summary>
        /// VPara R, G and B complete the white block. Restoring the whole block from another
        /// CnaValue takes twelve assignments, and each one flips its own m_fource exactly once.
        /// </summary>
        [XmlElement]
        public CnaShortValue WhiteShadingVParaR
        {
            get { return m_white_shading_V_Para_R; }
            set
            {
                m_white_shading_V_Para_R.m_valid = value.m_valid;
                m_white_shading_V_Para_R.m_fource = !m_white_shading_V_Para_R.m_fource;
                m_white_shading_V_Para_R.m_value = value.m_value;
                NotifyChanged("WhiteShadingVParaR");
            }
        }
        [XmlElement]
        public CnaShortValue WhiteShadingVParaG
        {
            get { return m_white_shading_V_Para_G; }
            set
            {
                m_white_shading_V_Para_G.m_valid = value.m_valid;
                m_white_shading_V_Para_G.m_fource = !m_white_shading_V_Para_G.m_fource;
                m_white_shading_V_Para_G.m_value = value.m_value;
                NotifyChanged("WhiteShadingVParaG");
            }
        }
        [XmlElement]
        public CnaShortValue WhiteShadingVParaB
        {
            get { return m_white_shading_V_Para_B; }
            set
            {
                m_white_shading_V_Para_B.m_valid = value.m_valid;
                m_white_shading_V_Para_B.m_fource = !m_white_shading_V_Para_B.m_fource;
                m_white_shading_V_Para_B.m_value = value.m_value;
                NotifyChanged("WhiteShadingVParaB");
            }
        }
        /// <summary>
        /// XmlIgnore keeps WhiteShadingAutoWhiteShading out of XmlSerializer output and input, so
        /// saving and loading XML neither stores nor restores this status. Only code sets it, and
        /// its setter still flips m_fource and notifies like the others.
        /// </summary>
        [XmlIgnore]
        public CnaAutoSetupStatusValue WhiteShadingAutoWhiteShading
        {
            get { return m_white_shading_auto_white_shading; }
            set
            {
                // The CnaAutoSetupStatusValue wrapper is copied member by member in the same way
                // as the short wrappers: m_valid and m_value come in, and the held m_fource is
                // toggled.
                m_white_shading_auto_white_shading.m_valid = value.m_valid;
                m_white_shading_auto_white_shading.m_fource = !m_white_shading_auto_white_shading.m_fource;
                m_white_shading_auto_white_shading.m_value = value.m_value;
                NotifyChanged("WhiteShadingAutoWhiteShading");
            }
        }
        /// <summary>
        /// The black shading block repeats the white layout. Each white property has a black
        /// counterpart that differs only in its prefix, for example WhiteShadingVParaG and
        /// BlackShadingVParaG, and each counterpart has its own field.
        /// </summary>
        [XmlElement]
        public CnaShortValue BlackShadingHSawR
        {
            get { return m_black_shading_H_Saw_R; }
            set
            {
                m_black_shading_H_Saw_R.m_valid = value.m_valid;
                m_black_shading_H_Saw_R.m_fource = !m_black_shading_H_Saw_R.m_fource;
                m_black_shading_H_Saw_R.m_value = value.m_value;
                NotifyChanged("BlackShadingHSawR");
            }
        }
        [XmlElement]
        public CnaShortValue BlackShadingHSawG
        {
            get { return m_black_shading_H_Saw_G; }
            set
            {
                m_black_shading_H_Saw_G.m_valid = value.m_valid;
                m_black_shading_H_Saw_G.m_fource = !m_black_shading_H_Saw_G.m_fource;
                m_black_shading_H_Saw_G.m_value = value.m_value;
                NotifyChanged("BlackShadingHSawG");
            }
        }
        [XmlElement]
        public CnaShortValue BlackShadingHSawB
        {
            get { return m_black_shading_H_Saw_B; }
            set
            {
                m_black_shading_H_Saw_B.m_valid = value.m_valid;
                m_black_shading_H_Saw_B.m_fource = !m_black_shading_H_Saw_B.m_fource;
                m_black_shading_H_Saw_B.m_value = value.m_value;
                NotifyChanged("BlackShadingHSawB");
            }
        }
        /// <summary>
        /// Black and white Para entries are distinct fields. Copying a white value into the black
        /// property transfers only m_valid and m_value, and the black m_fource keeps its own
        /// toggle.
        /// </summary>
        [XmlElement]
        public CnaShortValue BlackShadingHParaR
        {
            get { return m_black_shading_H_Para_R; }
            set
            {
                m_black_shading_H_Para_R.m_valid = value.m_valid;
                m_black_shading_H_Para_R.m_fource = !m_black_shading_H_Para_R.m_fource;
                m_black_shading_H_Para_R.m_value = value.m_value;
                NotifyChanged("BlackShadingHParaR");
            }
        }
        [XmlElement]
        public CnaShortValue BlackShadingHParaG
        {
            get { return m_black_shading_H_Para_G; }
            set
            {
                m_black_shading_H_Para_G.m_valid = value.m_valid;
                m_black_shading_H_Para_G.m_fource = !m_black_shading_H_Para_G.m_fource;
                m_black_shading_H_Para_G.m_value = value.m_value;
                NotifyChanged("BlackShadingHParaG");
            }
        }
        [XmlElement]
        public CnaShortValue BlackShadingHParaB
        {
            get { return m_black_shading_H_Para_B; }
            set
            {
                m_black_shading_H_Para_B.m_valid = value.m_valid;
                m_black_shading_H_Para_B.m_fource = !m_black_shading_H_Para_B.m_fource;
                m_black_shading_H_Para_B.m_value = value.m_value;
                NotifyChanged("BlackShadingHParaB");
            }
        }
        /// <summary>
        /// Setting BlackShadingVSawR raises only its own name. Handlers listening for the white V
        /// entries or the black H entries are not called by this set.
        /// </summary>
        [XmlElement]
        public CnaShortValue BlackShadingVSawR
        {
            get { return m_black_shading_V_Saw_R; }
            set
            {
                m_black_shading_V_Saw_R.m_valid = value.m_valid;
                m_black_shading_V_Saw_R.m_fource = !m_black_shading_V_Saw_R.m_fource;
                m_black_shading_V_Saw_R.m_value = value.m_value;
                NotifyChanged("BlackShadingVSawR");
            }
        }
        [XmlElement]
        public CnaShortValue BlackShadingVSawG
        {
            get { return m_black_shading_V_Saw_G; }
            set
            {
                m_black_shading_V_Saw_G.m_valid = value.m_valid;
                m_black_shading_V_Saw_G.m_fource = !m_black_shading_V_Saw_G.m_fource;
                m_black_shading_V_Saw_G.m_value = value.m_value;
                NotifyChanged("BlackShadingVSawG");
            }
        }
        [XmlElement]
        public CnaShortValue BlackShadingVSawB
        {
            get { return m_black_shading_V_Saw_B; }
            set
            {
                m_black_shading_V_Saw_B.m_valid = value.m_valid;
                m_black_shading_V_Saw_B.m_fource = !m_black_shading_V_Saw_B.m_fource;
                m_black_shading_V_Saw_B.m_value = value.m_value;
                NotifyChanged("BlackShadingVSawB");
            }
        }
        /// <summary>
        /// Like every other setter here, this one applies no bounds or clamping. The stored m_value
        /// is exactly the number passed in.
        /// </summary>
        [XmlElement]
        public CnaShortValue BlackShadingVParaR
        {
            get { return m_black_shading_V_Para_R; }
            set
            {
                m_black_shading_V_Para_R.m_valid = value.m_valid;
                m_black_shading_V_Para_R.m_fource = !m_black_shading_V_Para_R.m_fource;
                m_black_shading_V_Para_R.m_value = value.m_value;
                NotifyChanged("BlackShadingVParaR");
            }
        }
        [XmlElement]
        public CnaShortValue BlackShadingVParaG
        {
            get { return m_black_shading_V_Para_G; }
            set
            {
                m_black_shading_V_Para_G.m_valid = value.m_valid;
                m_black_shading_V_Para_G.m_fource = !m_black_shading_V_Para_G.m_fource;
                m_black_shading_V_Para_G.m_value = value.m_value;
                NotifyChanged("BlackShadingVParaG");
            }
        }
        [XmlElement]
        public CnaShortValue BlackShadingVParaB
        {
            get { return m_black_shading_V_Para_B; }
            set
            {
                m_black_shading_V_Para_B.m_valid = value.m_valid;
                m_black_shading_V_Para_B.m_fource = !m_black_shading_V_Para_B.m_fource;
                m_black_shading_V_Para_B.m_value = value.m_value;
                NotifyChanged("BlackShadingVParaB");
            }
        }
        /// <summary>
        /// BlackShadingAutoBlackShading is XmlIgnore, like the white auto status. After a load from
        /// XML, it keeps the value the object had when it was created or last set in code.
        /// </summary>
        [XmlIgnore]
        public CnaAutoSetupStatusValue BlackShadingAutoBlackShading
        {
            get { return m_black_shading_auto_black_shading; }
            set
            {
                m_black_shading_auto_black_shading.m_valid = value.m_valid;
                m_black_shading_auto_black_shading.m_fource = !m_black_shading_auto_black_shading.m_fource;
                m_black_shading_auto_black_shading.m_value = value.m_value;
                NotifyChanged("BlackShadingAutoBlackShading");
            }
        }
        /// <summary>
        /// BlackSetR, BlackSetG and BlackSetB are three independent channels, so their toggle
        /// states can differ. For example, if R is set three times it ends flipped, while G set
        /// twice ends unflipped.
        /// </summary>
        [XmlElement]
        public CnaShortValue BlackSetR
        {
            get { return m_black_set_R; }
            set
            {
                m_black_set_R.m_valid = value.m_valid;
                m_black_set_R.m_fource = !m_black_set_R.m_fource;
                m_black_set_R.m_value = value.m_value;
                NotifyChanged("BlackSetR");
            }
        }
        [XmlElement]
        public CnaShortValue BlackSetG
        {
            get { return m_black_set_G; }
            set
            {
                m_black_set_G.m_valid = value.m_valid;
                m_black_set_G.m_fource = !m_black_set_G.m_fource;
                m_black_set_G.m_value = value.m_value;
                NotifyChanged("BlackSetG");
            }
        }
        [XmlElement]
        public CnaShortValue BlackSetB
        {
            get { return m_black_set_B; }
            set
            {
                m_black_set_B.m_valid = value.m_valid;
                m_black_set_B.m_fource = !m_black_set_B.m_fource;
                m_black_set_B.m_value = value.m_value;
                NotifyChanged("BlackSetB");
            }
        }
        /// <summary>
        /// ATWSpeed is the one CnaByteValue property in this group. Its m_value is copied as it is,
        /// with no range check or conversion in the setter.
        /// </summary>
        [XmlElement]
        public CnaByteValue ATWSpeed
        {
            get { return m_atw_speed; }
            set
            {
                // The toggle works the same for a byte wrapper as for a short wrapper: m_fource on
                // the held CnaByteValue alternates with each set, regardless of the speed value.
                m_atw_speed.m_valid = value.m_valid;
                m_atw_speed.m_fource = !m_atw_speed.m_fource;
                m_atw_speed.m_value = value.m_value;
                NotifyChanged("ATWSpeed");
            }
        }
        /// <summary>
        /// OHB_MatrixOn is a CnaBoolValue switch stored apart from the coefficient, hue and
        /// saturation settings. Its setter touches none of those, so turning it on or off leaves
        /// their stored values as they were.
        /// </summary>
        [XmlElement]
        public CnaBoolValue OHB_MatrixOn
        {
            get { return m_ohb_matrix_on; }
            set
            {
                m_ohb_matrix_on.m_valid = value.m_valid;
                m_ohb_matrix_on.m_fource = !m_ohb_matrix_on.m_fource;
                m_ohb_matrix_on.m_value = value.m_value;
                NotifyChanged("OHB_MatrixOn");
            }
        }
        /// <summary>
        /// Six cross-channel coefficients follow, one for each ordered pair of distinct channels:
        /// RG, GB and BR, then RB, GR and BG.
        /// </summary>
        [XmlElement]
        public CnaShortValue OHB_MatrixRG
        {
            get { return m_ohb_matrix_rg; }
            set
            {
                m_ohb_matrix_rg.m_valid = value.m_valid;
                m_ohb_matrix_rg.m_fource = !m_ohb_matrix_rg.m_fource;
                m_ohb_matrix_rg.m_value = value.m_value;
                NotifyChanged("OHB_MatrixRG");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_MatrixGB
        {
            get { return m_ohb_matrix_gb; }
            set
            {
                m_ohb_matrix_gb.m_valid = value.m_valid;
                m_ohb_matrix_gb.m_fource = !m_ohb_matrix_gb.m_fource;
                m_ohb_matrix_gb.m_value = value.m_value;
                NotifyChanged("OHB_MatrixGB");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_MatrixBR
        {
            get { return m_ohb_matrix_br; }
            set
            {
                m_ohb_matrix_br.m_valid = value.m_valid;
                m_ohb_matrix_br.m_fource = !m_ohb_matrix_br.m_fource;
                m_ohb_matrix_br.m_value = value.m_value;
                NotifyChanged("OHB_MatrixBR");
            }
        }
        /// <summary>
        /// The second group of three reverses the letters of the first, so RB pairs with BR, GR
        /// with RG and BG with GB. RG and GR are separate properties with separate fields, and no
        /// code derives one from the other.
        /// </summary>
        [XmlElement]
        public CnaShortValue OHB_MatrixRB
        {
            get { return m_ohb_matrix_rb; }
            set
            {
                m_ohb_matrix_rb.m_valid = value.m_valid;
                m_ohb_matrix_rb.m_fource = !m_ohb_matrix_rb.m_fource;
                m_ohb_matrix_rb.m_value = value.m_value;
                NotifyChanged("OHB_MatrixRB");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_MatrixGR
        {
            get { return m_ohb_matrix_gr; }
            set
            {
                m_ohb_matrix_gr.m_valid = value.m_valid;
                m_ohb_matrix_gr.m_fource = !m_ohb_matrix_gr.m_fource;
                m_ohb_matrix_gr.m_value = value.m_value;
                NotifyChanged("OHB_MatrixGR");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_MatrixBG
        {
            get { return m_ohb_matrix_bg; }
            set
            {
                m_ohb_matrix_bg.m_valid = value.m_valid;
                m_ohb_matrix_bg.m_fource = !m_ohb_matrix_bg.m_fource;
                m_ohb_matrix_bg.m_value = value.m_value;
                NotifyChanged("OHB_MatrixBG");
            }
        }
        /// <summary>
        /// Hue settings are indexed 1 through 16, and each maps to its own field named
        /// m_ohb_matrixN_hue. The index lives only in the names and there is no array behind them,
        /// so code that walks them must list each property.
        /// </summary>
        [XmlElement]
        public CnaShortValue OHB_Matrix1Hue
        {
            get { return m_ohb_matrix1_hue; }
            set
            {
                // The pattern is unchanged for indexed entries: the index never takes part in the
                // setter, and OHB_Matrix1Hue writes only m_ohb_matrix1_hue.
                m_ohb_matrix1_hue.m_valid = value.m_valid;
                m_ohb_matrix1_hue.m_fource = !m_ohb_matrix1_hue.m_fource;
                m_ohb_matrix1_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix1Hue");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix2Hue
        {
            get { return m_ohb_matrix2_hue; }
            set
            {
                m_ohb_matrix2_hue.m_valid = value.m_valid;
                m_ohb_matrix2_hue.m_fource = !m_ohb_matrix2_hue.m_fource;
                m_ohb_matrix2_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix2Hue");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix3Hue
        {
            get { return m_ohb_matrix3_hue; }
            set
            {
                m_ohb_matrix3_hue.m_valid = value.m_valid;
                m_ohb_matrix3_hue.m_fource = !m_ohb_matrix3_hue.m_fource;
                m_ohb_matrix3_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix3Hue");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix4Hue
        {
            get { return m_ohb_matrix4_hue; }
            set
            {
                m_ohb_matrix4_hue.m_valid = value.m_valid;
                m_ohb_matrix4_hue.m_fource = !m_ohb_matrix4_hue.m_fource;
                m_ohb_matrix4_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix4Hue");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix5Hue
        {
            get { return m_ohb_matrix5_hue; }
            set
            {
                m_ohb_matrix5_hue.m_valid = value.m_valid;
                m_ohb_matrix5_hue.m_fource = !m_ohb_matrix5_hue.m_fource;
                m_ohb_matrix5_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix5Hue");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix6Hue
        {
            get { return m_ohb_matrix6_hue; }
            set
            {
                m_ohb_matrix6_hue.m_valid = value.m_valid;
                m_ohb_matrix6_hue.m_fource = !m_ohb_matrix6_hue.m_fource;
                m_ohb_matrix6_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix6Hue");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix7Hue
        {
            get { return m_ohb_matrix7_hue; }
            set
            {
                m_ohb_matrix7_hue.m_valid = value.m_valid;
                m_ohb_matrix7_hue.m_fource = !m_ohb_matrix7_hue.m_fource;
                m_ohb_matrix7_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix7Hue");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix8Hue
        {
            get { return m_ohb_matrix8_hue; }
            set
            {
                m_ohb_matrix8_hue.m_valid = value.m_valid;
                m_ohb_matrix8_hue.m_fource = !m_ohb_matrix8_hue.m_fource;
                m_ohb_matrix8_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix8Hue");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix9Hue
        {
            get { return m_ohb_matrix9_hue; }
            set
            {
                m_ohb_matrix9_hue.m_valid = value.m_valid;
                m_ohb_matrix9_hue.m_fource = !m_ohb_matrix9_hue.m_fource;
                m_ohb_matrix9_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix9Hue");
            }
        }
        /// <summary>
        /// Two-digit indices follow the same scheme. OHB_Matrix10Hue maps to m_ohb_matrix10_hue, so
        /// matching by prefix alone would also pick up OHB_Matrix1Hue.
        /// </summary>
        [XmlElement]
        public CnaShortValue OHB_Matrix10Hue
        {
            get { return m_ohb_matrix10_hue; }
            set
            {
                m_ohb_matrix10_hue.m_valid = value.m_valid;
                m_ohb_matrix10_hue.m_fource = !m_ohb_matrix10_hue.m_fource;
                m_ohb_matrix10_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix10Hue");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix11Hue
        {
            get { return m_ohb_matrix11_hue; }
            set
            {
                m_ohb_matrix11_hue.m_valid = value.m_valid;
                m_ohb_matrix11_hue.m_fource = !m_ohb_matrix11_hue.m_fource;
                m_ohb_matrix11_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix11Hue");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix12Hue
        {
            get { return m_ohb_matrix12_hue; }
            set
            {
                m_ohb_matrix12_hue.m_valid = value.m_valid;
                m_ohb_matrix12_hue.m_fource = !m_ohb_matrix12_hue.m_fource;
                m_ohb_matrix12_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix12Hue");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix13Hue
        {
            get { return m_ohb_matrix13_hue; }
            set
            {
                m_ohb_matrix13_hue.m_valid = value.m_valid;
                m_ohb_matrix13_hue.m_fource = !m_ohb_matrix13_hue.m_fource;
                m_ohb_matrix13_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix13Hue");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix14Hue
        {
            get { return m_ohb_matrix14_hue; }
            set
            {
                m_ohb_matrix14_hue.m_valid = value.m_valid;
                m_ohb_matrix14_hue.m_fource = !m_ohb_matrix14_hue.m_fource;
                m_ohb_matrix14_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix14Hue");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix15Hue
        {
            get { return m_ohb_matrix15_hue; }
            set
            {
                m_ohb_matrix15_hue.m_valid = value.m_valid;
                m_ohb_matrix15_hue.m_fource = !m_ohb_matrix15_hue.m_fource;
                m_ohb_matrix15_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix15Hue");
            }
        }
        /// <summary>
        /// OHB_Matrix16Hue is the last hue entry. The next property switches to saturation and
        /// restarts at index 1.
        /// </summary>
        [XmlElement]
        public CnaShortValue OHB_Matrix16Hue
        {
            get { return m_ohb_matrix16_hue; }
            set
            {
                m_ohb_matrix16_hue.m_valid = value.m_valid;
                m_ohb_matrix16_hue.m_fource = !m_ohb_matrix16_hue.m_fource;
                m_ohb_matrix16_hue.m_value = value.m_value;
                NotifyChanged("OHB_Matrix16Hue");
            }
        }
        /// <summary>
        /// Saturation settings use the hue index scheme, with OHB_MatrixNSaturation stored in
        /// m_ohb_matrixN_saturation. Saturation N and hue N are related only by name, because
        /// neither setter reads the other.
        /// </summary>
        [XmlElement]
        public CnaShortValue OHB_Matrix1Saturation
        {
            get { return m_ohb_matrix1_saturation; }
            set
            {
                m_ohb_matrix1_saturation.m_valid = value.m_valid;
                m_ohb_matrix1_saturation.m_fource = !m_ohb_matrix1_saturation.m_fource;
                m_ohb_matrix1_saturation.m_value = value.m_value;
                NotifyChanged("OHB_Matrix1Saturation");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix2Saturation
        {
            get { return m_ohb_matrix2_saturation; }
            set
            {
                m_ohb_matrix2_saturation.m_valid = value.m_valid;
                m_ohb_matrix2_saturation.m_fource = !m_ohb_matrix2_saturation.m_fource;
                m_ohb_matrix2_saturation.m_value = value.m_value;
                NotifyChanged("OHB_Matrix2Saturation");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix3Saturation
        {
            get { return m_ohb_matrix3_saturation; }
            set
            {
                m_ohb_matrix3_saturation.m_valid = value.m_valid;
                m_ohb_matrix3_saturation.m_fource = !m_ohb_matrix3_saturation.m_fource;
                m_ohb_matrix3_saturation.m_value = value.m_value;
                NotifyChanged("OHB_Matrix3Saturation");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix4Saturation
        {
            get { return m_ohb_matrix4_saturation; }
            set
            {
                m_ohb_matrix4_saturation.m_valid = value.m_valid;
                m_ohb_matrix4_saturation.m_fource = !m_ohb_matrix4_saturation.m_fource;
                m_ohb_matrix4_saturation.m_value = value.m_value;
                NotifyChanged("OHB_Matrix4Saturation");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix5Saturation
        {
            get { return m_ohb_matrix5_saturation; }
            set
            {
                m_ohb_matrix5_saturation.m_valid = value.m_valid;
                m_ohb_matrix5_saturation.m_fource = !m_ohb_matrix5_saturation.m_fource;
                m_ohb_matrix5_saturation.m_value = value.m_value;
                NotifyChanged("OHB_Matrix5Saturation");
            }
        }
        /// <summary>
        /// Setting a hue and a saturation with the same index takes two sets and produces two
        /// NotifyChanged calls, each flipping only its own wrapper's m_fource.
        /// </summary>
        [XmlElement]
        public CnaShortValue OHB_Matrix6Saturation
        {
            get { return m_ohb_matrix6_saturation; }
            set
            {
                m_ohb_matrix6_saturation.m_valid = value.m_valid;
                m_ohb_matrix6_saturation.m_fource = !m_ohb_matrix6_saturation.m_fource;
                m_ohb_matrix6_saturation.m_value = value.m_value;
                NotifyChanged("OHB_Matrix6Saturation");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix7Saturation
        {
            get { return m_ohb_matrix7_saturation; }
            set
            {
                m_ohb_matrix7_saturation.m_valid = value.m_valid;
                m_ohb_matrix7_saturation.m_fource = !m_ohb_matrix7_saturation.m_fource;
                m_ohb_matrix7_saturation.m_value = value.m_value;
                NotifyChanged("OHB_Matrix7Saturation");
            }
        }
        [XmlElement]
        public CnaShortValue OHB_Matrix8Saturation
        {
            get { return m_ohb_matrix8_saturation; }
            set
            {
                m_ohb_matrix8_saturation.m_valid = value.m_valid;
                m_ohb_matrix8_saturation.m_fource = !m_ohb_matrix8_saturation.m_fource;
                m_ohb_matrix8_saturation.m_value = value.m_value;
                NotifyChanged("OHB_Matrix8Saturation");
            }
        }
        /// <summary>
        /// OHB_Matrix9Saturation is the last property declared here. Like the others marked
        /// XmlElement, it is written and read by XmlSerializer under its own property name.
        /// </summary>
        [XmlElement]
        public CnaShortValue OHB_Matrix9Saturation
        {
            get { return m_ohb_matrix9_saturation; }
            set
            {
                m_ohb_matrix9_saturation.m_valid = value.m_valid;
                m_ohb_matrix9_saturation.m_fource = !m_ohb_matrix9_saturation.m_fource;
                m_ohb_matrix9_saturation.m_value = value.m_value;
                NotifyChanged("OHB_Matrix9Saturation");
            }
        }
    }
}
