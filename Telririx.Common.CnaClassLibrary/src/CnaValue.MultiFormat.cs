using System;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Reflection;
using System.Runtime.InteropServices;	// require reference "System.Runtime.InteropServices"
using System.Windows;					// require reference "WindowsBase"
using System.Xml.Schema;

namespace Telririx.Common.CnaClassLibrary
{
	public partial class CnaValue : INotifyPropertyChanged
	{
        //
        // Matrix_select_ret4(_lb_max)
        //
        //  26-009-1290
        //  [CAM]
        //    camera.matrix_select_ret4_lb_max.int
        //  [INFO]
        //    "Return a value of 10 bit to SCU (to the upper byte).
        //    Instead of "camera.matrix_select", Read this value up to 64,
        //    and Status display side convert it using a conversion table."
        //  [CLASSIFICATION]
        //    Injected from camera side（26-009-1290）
        //  [READ (*1)]
        //    Single-value parameter.
        //  [Upper limit]
        //    0x40
        //  [Lower limit]
        //    0x00
        //
        [XmlIgnore] // Discrimination of redundant data
        public CnaByteValue MatrixSelectRet4MaxLetterBox
		{
			// Reads return the stored holder field. Writes below never swap that field out; they
			// overwrite its m_valid, m_fource and m_value in place.
			get { return m_matrix_select_ret4_lb_max; }
            // The argument supplies only m_valid and m_value, and its own m_fource is not read. If
            // value is null, the first read throws and nothing is stored.
            set
            {
                // Validity is copied on its own, so an invalid reading still replaces the stored
                // value with whatever the argument carries.
                m_matrix_select_ret4_lb_max.m_valid = value.m_valid;
                // Every assignment flips this flag, even when valid and value match what is
                // stored, so an identical reading still marks the property for refresh. Two
                // assignments cancel out: false becomes true, then false again, and a reader that
                // compares only before and after sees no difference.
                m_matrix_select_ret4_lb_max.m_fource = !m_matrix_select_ret4_lb_max.m_fource;
                // The value is copied as given. The 0x00 to 0x40 (0 to 64) limits above are not
                // checked here.
                m_matrix_select_ret4_lb_max.m_value = value.m_value;
                // This runs after all three fields are written, so a handler that reads this
                // property sees the finished update. The string follows the property name, not the
                // lb_max field name, and must match the property exactly or listeners keyed on the
                // name are not reached.
                NotifyChanged("MatrixSelectRet4MaxLetterBox");
            }
		}


		//
		// multiformat.version
		//
		//  11-039-597-x
		//  [CAM]
		//    camera.multiformat.major.int
		//    camera.multiformat.minor.int
		//    camera.multiformat.rev.int
		//    camera.multiformat.romrev.int
		//  [INFO]
		//	  "Multiformat version.
		//	   Information of major.minor.rev.romrev individually reply about SDI1.
		//	   In SCU, input and display it in the order of major.minor.rev.romrev."
		//  [CLASSIFICATION]
		//    Data retention（11-039-597-x）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit (major, minor, rev, romrev)]
		//    0x9F, 0x3B, 0x9F, 0x0F
		//  [Lower limit (major, minor, rev, romrev)]
		//    0x00, 0x00, 0x00, 0x00
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMFormatVersionValue MfVersion
		{
			// This uses the same holder pattern as above: reads return the stored field, and
			// writes overwrite its parts in place.
			get { return m_mf_version; }
            // The four version parts travel in one m_value and are replaced together by a single
            // assignment. This setter cannot update major, minor, rev or romrev separately.
            set
            {
                m_mf_version.m_valid = value.m_valid;
                // The flag flips on every write, so re-sending an unchanged version still marks it
                // for refresh.
                m_mf_version.m_fource = !m_mf_version.m_fource;
                // There is no range check here. The per-part limits above are 0x9F (159), 0x3B
                // (59), 0x9F (159) and 0x0F (15), and larger parts are stored as they arrive.
                m_mf_version.m_value = value.m_value;
                NotifyChanged("MfVersion");
            }
		}
    
		//
		// multiformat_system.module_name
		//
		//  11-038-1108
		//  [CAM]
		//    camera.multiformat_system.module_name.string
		//  [INFO]
		//    "Multi format system Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format system Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1108）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_SYSTEM_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfSystemModuleName
		{
			get { return m_mf_system_module_name; }
            // The header allows a null name when the stored name is invalid. This setter stores a
            // null m_value as given and takes m_valid from the argument, so here validity and a
            // null name are not tied together.
            set
            {
                m_mf_system_module_name.m_valid = value.m_valid;
                // The flag flips even when the name string is unchanged, so a repeated name still
                // marks the property for refresh.
                m_mf_system_module_name.m_fource = !m_mf_system_module_name.m_fource;
                m_mf_system_module_name.m_value = value.m_value;
                // Each assignment raises one notification, named for this module only. The other
                // module name properties are not announced.
                NotifyChanged("MfSystemModuleName");
            }
		}

		//
		// multiformat_camtm.module_name
		//
		//  11-038-1109
		//  [CAM]
		//    camera.multiformat_camtm.module_name.string
		//  [INFO]
		//    "Multi format Camera Transmit Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Camera Transmit Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1109）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_CAMERATRANSMIT_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfCameraTransmitModuleName
		{
			get { return m_mf_camtm_module_name; }
            // The order is the same as for the system module name: validity, refresh flag, value,
            // then notification. The notification stays last so that it follows all three writes.
            set
            {
                m_mf_camtm_module_name.m_valid = value.m_valid;
                m_mf_camtm_module_name.m_fource = !m_mf_camtm_module_name.m_fource;
                // A null name is stored as it arrives. This matches the header's note for an
                // invalid name.
                m_mf_camtm_module_name.m_value = value.m_value;
                NotifyChanged("MfCameraTransmitModuleName");
            }
		}

		//
		// multiformat_output1.module_name
		//
		//  11-038-1110-1
		//  [CAM]
		//    camera.multiformat_output1.module_name.string
		//  [INFO]
		//    "Multi format output1 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output1 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-1）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT1_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput1ModuleName
		{
			get { return m_mf_output1_module_name; }
            // Outputs 1 to 16 each keep their own holder and refresh flag. Writing output 1 flips
            // only its flag and announces only "MfOutput1ModuleName".
            set
            {
                m_mf_output1_module_name.m_valid = value.m_valid;
                m_mf_output1_module_name.m_fource = !m_mf_output1_module_name.m_fource;
                m_mf_output1_module_name.m_value = value.m_value;
                // The announced name carries the output number. A copy of this block for another
                // output must change the field and this string together, or the wrong property is
                // announced.
                NotifyChanged("MfOutput1ModuleName");
            }
		}

		//
		// multiformat_output2.module_name
		//
		//  11-038-1110-2
		//  [CAM]
		//    camera.multiformat_output2.module_name.string
		//  [INFO]
		//    "Multi format output2 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output2 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-2）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT2_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput2ModuleName
		{
			get { return m_mf_output2_module_name; }
            // This setter copies validity, flips the refresh flag and copies the name, in that
            // order, then announces output 2's name property. A null name is stored without
            // change.
            set
            {
                m_mf_output2_module_name.m_valid = value.m_valid;
                m_mf_output2_module_name.m_fource = !m_mf_output2_module_name.m_fource;
                m_mf_output2_module_name.m_value = value.m_value;
                NotifyChanged("MfOutput2ModuleName");
            }
		}

		//
		// multiformat_output3.module_name
		//
		//  11-038-1110-3
		//  [CAM]
		//    camera.multiformat_output3.module_name.string
		//  [INFO]
		//    "Multi format output3 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output3 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-3）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT3_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput3ModuleName
		{
			get { return m_mf_output3_module_name; }
            // Output 3's refresh flag flips on each write, independently of the flags of the other
            // outputs.
            set
            {
                m_mf_output3_module_name.m_valid = value.m_valid;
                m_mf_output3_module_name.m_fource = !m_mf_output3_module_name.m_fource;
                m_mf_output3_module_name.m_value = value.m_value;
                NotifyChanged("MfOutput3ModuleName");
            }
		}

		//
		// multiformat_output4.module_name
		//
		//  11-038-1110-4
		//  [CAM]
		//    camera.multiformat_output4.module_name.string
		//  [INFO]
		//    "Multi format output4 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output4 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-4）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT4_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput4ModuleName
		{
			get { return m_mf_output4_module_name; }
            // Writing the same name twice flips output 4's refresh flag twice, which returns it to
            // where it started.
            set
            {
                m_mf_output4_module_name.m_valid = value.m_valid;
                m_mf_output4_module_name.m_fource = !m_mf_output4_module_name.m_fource;
                m_mf_output4_module_name.m_value = value.m_value;
                NotifyChanged("MfOutput4ModuleName");
            }
		}

		//
		// multiformat_output5.module_name
		//
		//  11-038-1110-5
		//  [CAM]
		//    camera.multiformat_output5.module_name.string
		//  [INFO]
		//    "Multi format output5 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output5 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-5）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT5_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput5ModuleName
		{
			get { return m_mf_output5_module_name; }
            // The name length limit given in the header is not checked here. Output 5's string is
            // stored as given.
            set
            {
                m_mf_output5_module_name.m_valid = value.m_valid;
                m_mf_output5_module_name.m_fource = !m_mf_output5_module_name.m_fource;
                m_mf_output5_module_name.m_value = value.m_value;
                NotifyChanged("MfOutput5ModuleName");
            }
		}

		//
		// multiformat_output6.module_name
		//
		//  11-038-1110-6
		//  [CAM]
		//    camera.multiformat_output6.module_name.string
		//  [INFO]
		//    "Multi format output6 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output6 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-6）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT6_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput6ModuleName
		{
			get { return m_mf_output6_module_name; }
            // m_valid is copied from the argument, not derived from the name, so output 6 can hold
            // a valid flag together with a null name.
            set
            {
                m_mf_output6_module_name.m_valid = value.m_valid;
                m_mf_output6_module_name.m_fource = !m_mf_output6_module_name.m_fource;
                m_mf_output6_module_name.m_value = value.m_value;
                NotifyChanged("MfOutput6ModuleName");
            }
		}

		//
		// multiformat_output7.module_name
		//
		//  11-038-1110-7
		//  [CAM]
		//    camera.multiformat_output7.module_name.string
		//  [INFO]
		//    "Multi format output7 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output7 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-7）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT7_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput7ModuleName
		{
			get { return m_mf_output7_module_name; }
            // Only output 7's name changes here. Its enable set and current format are written
            // through their own setters.
            set
            {
                m_mf_output7_module_name.m_valid = value.m_valid;
                m_mf_output7_module_name.m_fource = !m_mf_output7_module_name.m_fource;
                m_mf_output7_module_name.m_value = value.m_value;
                NotifyChanged("MfOutput7ModuleName");
            }
		}

		//
		// multiformat_output8.module_name
		//
		//  11-038-1110-8
		//  [CAM]
		//    camera.multiformat_output8.module_name.string
		//  [INFO]
		//    "Multi format output8 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output8 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-8）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT8_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput8ModuleName
		{
			get { return m_mf_output8_module_name; }
            // If value is null, reading its m_valid throws before output 8's holder is touched.
            set
            {
                m_mf_output8_module_name.m_valid = value.m_valid;
                m_mf_output8_module_name.m_fource = !m_mf_output8_module_name.m_fource;
                m_mf_output8_module_name.m_value = value.m_value;
                NotifyChanged("MfOutput8ModuleName");
            }
		}

		//
		// multiformat_output9.module_name
		//
		//  11-038-1110-9
		//  [CAM]
		//    camera.multiformat_output9.module_name.string
		//  [INFO]
		//    "Multi format output9 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output9 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-9）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT9_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput9ModuleName
		{
			get { return m_mf_output9_module_name; }
            // Output 9's notification follows all three writes, so a handler sees validity, flag
            // and name already updated.
            set
            {
                m_mf_output9_module_name.m_valid = value.m_valid;
                m_mf_output9_module_name.m_fource = !m_mf_output9_module_name.m_fource;
                m_mf_output9_module_name.m_value = value.m_value;
                NotifyChanged("MfOutput9ModuleName");
            }
		}

		//
		// multiformat_output10.module_name
		//
		//  11-038-1110-10
		//  [CAM]
		//    camera.multiformat_output10.module_name.string
		//  [INFO]
		//    "Multi format output10 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output10 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-10）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT10_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput10ModuleName
		{
			get { return m_mf_output10_module_name; }
            // From output 10 on, the number in the field name, in the property name and in the
            // announced string has two digits. All three must agree.
            set
            {
                m_mf_output10_module_name.m_valid = value.m_valid;
                m_mf_output10_module_name.m_fource = !m_mf_output10_module_name.m_fource;
                m_mf_output10_module_name.m_value = value.m_value;
                NotifyChanged("MfOutput10ModuleName");
            }
		}

		//
		// multiformat_output11.module_name
		//
		//  11-038-1110-11
		//  [CAM]
		//    camera.multiformat_output11.module_name.string
		//  [INFO]
		//    "Multi format output11 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output11 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-11）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT11_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput11ModuleName
		{
			get { return m_mf_output11_module_name; }
            // The argument's own m_fource is ignored. Only the stored flag for output 11 is
            // flipped.
            set
            {
                m_mf_output11_module_name.m_valid = value.m_valid;
                m_mf_output11_module_name.m_fource = !m_mf_output11_module_name.m_fource;
                m_mf_output11_module_name.m_value = value.m_value;
                NotifyChanged("MfOutput11ModuleName");
            }
		}

		//
		// multiformat_output12.module_name
		//
		//  11-038-1110-12
		//  [CAM]
		//    camera.multiformat_output12.module_name.string
		//  [INFO]
		//    "Multi format output12 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output12 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-12）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT12_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput12ModuleName
		{
			get { return m_mf_output12_module_name; }
            // Output 12 follows the same copy, flip, copy, announce order as the other outputs.
            // Reordering it would announce before the name is stored.
            set
            {
                m_mf_output12_module_name.m_valid = value.m_valid;
                m_mf_output12_module_name.m_fource = !m_mf_output12_module_name.m_fource;
                m_mf_output12_module_name.m_value = value.m_value;
                NotifyChanged("MfOutput12ModuleName");
            }
		}

		//
		// multiformat_output13.module_name
		//
		//  11-038-1110-13
		//  [CAM]
		//    camera.multiformat_output13.module_name.string
		//  [INFO]
		//    "Multi format output13 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output13 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-13）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT13_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput13ModuleName
		{
			get { return m_mf_output13_module_name; }
            // Re-sending an unchanged name for output 13 still flips its flag and raises a
            // notification.
            set
            {
                m_mf_output13_module_name.m_valid = value.m_valid;
                m_mf_output13_module_name.m_fource = !m_mf_output13_module_name.m_fource;
                m_mf_output13_module_name.m_value = value.m_value;
                NotifyChanged("MfOutput13ModuleName");
            }
		}

		//
		// multiformat_output14.module_name
		//
		//  11-038-1110-14
		//  [CAM]
		//    camera.multiformat_output14.module_name.string
		//  [INFO]
		//    "Multi format output14 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output14 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-14）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT14_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput14ModuleName
		{
			get { return m_mf_output14_module_name; }
            // Output 14's validity is copied before its name, so an invalid reading still replaces
            // the stored name.
            set
            {
                m_mf_output14_module_name.m_valid = value.m_valid;
                m_mf_output14_module_name.m_fource = !m_mf_output14_module_name.m_fource;
                m_mf_output14_module_name.m_value = value.m_value;
                NotifyChanged("MfOutput14ModuleName");
            }
		}

		//
		// multiformat_output15.module_name
		//
		//  11-038-1110-15
		//  [CAM]
		//    camera.multiformat_output15.module_name.string
		//  [INFO]
		//    "Multi format output15 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output15 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-15）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT15_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput15ModuleName
		{
			get { return m_mf_output15_module_name; }
            // Output 15 has its own holder. Writing it leaves the names of outputs 14 and 16 and
            // their flags unchanged.
            set
            {
                m_mf_output15_module_name.m_valid = value.m_valid;
                m_mf_output15_module_name.m_fource = !m_mf_output15_module_name.m_fource;
                m_mf_output15_module_name.m_value = value.m_value;
                NotifyChanged("MfOutput15ModuleName");
            }
		}

		//
		// multiformat_output16.module_name
		//
		//  11-038-1110-16
		//  [CAM]
		//    camera.multiformat_output16.module_name.string
		//  [INFO]
		//    "Multi format output16 Module name.
		//     It returns null at EEPROM HAND name invalid."
		//    or
		//    "Multi format output16 Module name."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-038-1110-16）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    "MAX_MULTIFORMAT_OUTPUT16_MODULE_NAME"
		//  [Lower limit]
		//    (none)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaStringValue MfOutput16ModuleName
		{
			get { return m_mf_output16_module_name; }
            // Output 16 is the last output in this series. Its announced string must stay
            // "MfOutput16ModuleName" for listeners keyed on that name.
            set
            {
                m_mf_output16_module_name.m_valid = value.m_valid;
                m_mf_output16_module_name.m_fource = !m_mf_output16_module_name.m_fource;
                m_mf_output16_module_name.m_value = value.m_value;
                NotifyChanged("MfOutput16ModuleName");
            }
		}


		//
		// multiformat_system.format_enable
		//
		//  11-039-097
		//  [CAM]
		//    camera.multiformat_system.format_enable.(value)
		//  [INFO]
		//    "Multi format system Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-097）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfSystemEnableFormat
		{
			get { return m_mf_system_enable_format; }
            // The argument's m_value replaces the whole stored enable set in a single assignment,
            // so this setter does not change single entries. The limits above span 0x00 to 0x1F (0
            // to 31) and are not checked here.
            set
            {
                m_mf_system_enable_format.m_valid = value.m_valid;
                // The flag flips on every write, so an identical enable set that is re-sent is
                // still marked for refresh.
                m_mf_system_enable_format.m_fource = !m_mf_system_enable_format.m_fource;
                m_mf_system_enable_format.m_value = value.m_value;
                // Only the enable set is announced. MfSystemCurrentFormat is not adjusted or
                // re-announced when formats are disabled.
                NotifyChanged("MfSystemEnableFormat");
            }
		}

		//
		// multiformat_camtm.format_enable
		//
		//  11-039-098
		//  [CAM]
		//    camera.multiformat_camtm.format_enable.(value)
		//  [INFO]
		//    "Multi format Camera Transmit Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-098）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfCameraTransmitEnableFormat
		{
			get { return m_mf_camtm_enable_format; }
            // Enabling or disabling formats here leaves MfCameraTransmitCurrentFormat untouched.
            // Until that property is written too, the current format may name a format this set
            // marks as not operable.
            set
            {
                m_mf_camtm_enable_format.m_valid = value.m_valid;
                // The refresh flag for the camera transmit enable set flips independently of the
                // system enable set's flag.
                m_mf_camtm_enable_format.m_fource = !m_mf_camtm_enable_format.m_fource;
                m_mf_camtm_enable_format.m_value = value.m_value;
                NotifyChanged("MfCameraTransmitEnableFormat");
            }
		}

		//
		// multiformat_output1.format_enable
		//
		//  11-039-299-1
		//  [CAM]
		//    camera.multiformat_output1.format_enable.(value)
		//  [INFO]
		//    "Multi format output1 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-1）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput1EnableFormat
		{
			get { return m_mf_output1_enable_format; }
            // Output 1's enable set is replaced as a whole. Output 1's current format is not
            // checked against the new set.
            set
            {
                m_mf_output1_enable_format.m_valid = value.m_valid;
                m_mf_output1_enable_format.m_fource = !m_mf_output1_enable_format.m_fource;
                m_mf_output1_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput1EnableFormat");
            }
		}

		//
		// multiformat_output2.format_enable
		//
		//  11-039-299-2
		//  [CAM]
		//    camera.multiformat_output2.format_enable.(value)
		//  [INFO]
		//    "Multi format output2 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-2）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput2EnableFormat
		{
			get { return m_mf_output2_enable_format; }
            // If value is null, the first read throws and output 2's enable set keeps its previous
            // validity, flag and content.
            set
            {
                m_mf_output2_enable_format.m_valid = value.m_valid;
                m_mf_output2_enable_format.m_fource = !m_mf_output2_enable_format.m_fource;
                m_mf_output2_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput2EnableFormat");
            }
		}

		//
		// multiformat_output3.format_enable
		//
		//  11-039-299-3
		//  [CAM]
		//    camera.multiformat_output3.format_enable.(value)
		//  [INFO]
		//    "Multi format output3 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-3）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput3EnableFormat
		{
			get { return m_mf_output3_enable_format; }
            // Validity is copied before the set itself, so an invalid reading for output 3 still
            // replaces the stored enable set.
            set
            {
                m_mf_output3_enable_format.m_valid = value.m_valid;
                m_mf_output3_enable_format.m_fource = !m_mf_output3_enable_format.m_fource;
                m_mf_output3_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput3EnableFormat");
            }
		}

		//
		// multiformat_output4.format_enable
		//
		//  11-039-299-4
		//  [CAM]
		//    camera.multiformat_output4.format_enable.(value)
		//  [INFO]
		//    "Multi format output4 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-4）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput4EnableFormat
		{
			get { return m_mf_output4_enable_format; }
            // Two writes of the same enable set for output 4 flip its refresh flag twice, which
            // leaves the flag where it began.
            set
            {
                m_mf_output4_enable_format.m_valid = value.m_valid;
                m_mf_output4_enable_format.m_fource = !m_mf_output4_enable_format.m_fource;
                m_mf_output4_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput4EnableFormat");
            }
		}

		//
		// multiformat_output5.format_enable
		//
		//  11-039-299-5
		//  [CAM]
		//    camera.multiformat_output5.format_enable.(value)
		//  [INFO]
		//    "Multi format output5 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-5）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput5EnableFormat
		{
			get { return m_mf_output5_enable_format; }
            // Output 5's enable set is stored as given, with no check against the 0x00 to 0x1F
            // limits.
            set
            {
                m_mf_output5_enable_format.m_valid = value.m_valid;
                m_mf_output5_enable_format.m_fource = !m_mf_output5_enable_format.m_fource;
                m_mf_output5_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput5EnableFormat");
            }
		}

		//
		// multiformat_output6.format_enable
		//
		//  11-039-299-6
		//  [CAM]
		//    camera.multiformat_output6.format_enable.(value)
		//  [INFO]
		//    "Multi format output6 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-6）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput6EnableFormat
		{
			get { return m_mf_output6_enable_format; }
            // Only "MfOutput6EnableFormat" is announced. The module name and current format of
            // output 6 raise nothing here.
            set
            {
                m_mf_output6_enable_format.m_valid = value.m_valid;
                m_mf_output6_enable_format.m_fource = !m_mf_output6_enable_format.m_fource;
                m_mf_output6_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput6EnableFormat");
            }
		}

		//
		// multiformat_output7.format_enable
		//
		//  11-039-299-7
		//  [CAM]
		//    camera.multiformat_output7.format_enable.(value)
		//  [INFO]
		//    "Multi format output7 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-7）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput7EnableFormat
		{
			get { return m_mf_output7_enable_format; }
            // Output 7 keeps its own holder, so writing this set does not disturb the enable sets
            // of neighbouring outputs.
            set
            {
                m_mf_output7_enable_format.m_valid = value.m_valid;
                m_mf_output7_enable_format.m_fource = !m_mf_output7_enable_format.m_fource;
                m_mf_output7_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput7EnableFormat");
            }
		}

		//
		// multiformat_output8.format_enable
		//
		//  11-039-299-8
		//  [CAM]
		//    camera.multiformat_output8.format_enable.(value)
		//  [INFO]
		//    "Multi format output8 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-8）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput8EnableFormat
		{
			get { return m_mf_output8_enable_format; }
            // The argument's m_fource is ignored, and output 8's stored flag is flipped instead.
            set
            {
                m_mf_output8_enable_format.m_valid = value.m_valid;
                m_mf_output8_enable_format.m_fource = !m_mf_output8_enable_format.m_fource;
                m_mf_output8_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput8EnableFormat");
            }
		}

		//
		// multiformat_output9.format_enable
		//
		//  11-039-299-9
		//  [CAM]
		//    camera.multiformat_output9.format_enable.(value)
		//  [INFO]
		//    "Multi format output9 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-9）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput9EnableFormat
		{
			get { return m_mf_output9_enable_format; }
            // The notification for output 9 comes after validity, flag and set are all written.
            set
            {
                m_mf_output9_enable_format.m_valid = value.m_valid;
                m_mf_output9_enable_format.m_fource = !m_mf_output9_enable_format.m_fource;
                m_mf_output9_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput9EnableFormat");
            }
		}

		//
		// multiformat_output10.format_enable
		//
		//  11-039-299-10
		//  [CAM]
		//    camera.multiformat_output10.format_enable.(value)
		//  [INFO]
		//    "Multi format output10 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-10）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput10EnableFormat
		{
			get { return m_mf_output10_enable_format; }
            // Output 10's field, property and announced string all carry the two-digit number 10
            // and must be renamed together.
            set
            {
                m_mf_output10_enable_format.m_valid = value.m_valid;
                m_mf_output10_enable_format.m_fource = !m_mf_output10_enable_format.m_fource;
                m_mf_output10_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput10EnableFormat");
            }
		}

		//
		// multiformat_output11.format_enable
		//
		//  11-039-299-11
		//  [CAM]
		//    camera.multiformat_output11.format_enable.(value)
		//  [INFO]
		//    "Multi format output11 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-11）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput11EnableFormat
		{
			get { return m_mf_output11_enable_format; }
            // Output 11 follows the same four steps as the other enable sets: validity, flag flip,
            // set, notification.
            set
            {
                m_mf_output11_enable_format.m_valid = value.m_valid;
                m_mf_output11_enable_format.m_fource = !m_mf_output11_enable_format.m_fource;
                m_mf_output11_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput11EnableFormat");
            }
		}

		//
		// multiformat_output12.format_enable
		//
		//  11-039-299-12
		//  [CAM]
		//    camera.multiformat_output12.format_enable.(value)
		//  [INFO]
		//    "Multi format output12 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-12）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput12EnableFormat
		{
			get { return m_mf_output12_enable_format; }
            // A re-sent but unchanged enable set for output 12 still flips the flag and still
            // announces.
            set
            {
                m_mf_output12_enable_format.m_valid = value.m_valid;
                m_mf_output12_enable_format.m_fource = !m_mf_output12_enable_format.m_fource;
                m_mf_output12_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput12EnableFormat");
            }
		}

		//
		// multiformat_output13.format_enable
		//
		//  11-039-299-13
		//  [CAM]
		//    camera.multiformat_output13.format_enable.(value)
		//  [INFO]
		//    "Multi format output13 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-13）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput13EnableFormat
		{
			get { return m_mf_output13_enable_format; }
            // Disabling a format in output 13's set does not change MfOutput13CurrentFormat.
            set
            {
                m_mf_output13_enable_format.m_valid = value.m_valid;
                m_mf_output13_enable_format.m_fource = !m_mf_output13_enable_format.m_fource;
                m_mf_output13_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput13EnableFormat");
            }
		}

		//
		// multiformat_output14.format_enable
		//
		//  11-039-299-14
		//  [CAM]
		//    camera.multiformat_output14.format_enable.(value)
		//  [INFO]
		//    "Multi format output14 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-14）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput14EnableFormat
		{
			get { return m_mf_output14_enable_format; }
            // Output 14's validity and enable set come from the same argument but are copied
            // separately, so one can be valid while the other is empty.
            set
            {
                m_mf_output14_enable_format.m_valid = value.m_valid;
                m_mf_output14_enable_format.m_fource = !m_mf_output14_enable_format.m_fource;
                m_mf_output14_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput14EnableFormat");
            }
		}

		//
		// multiformat_output15.format_enable
		//
		//  11-039-299-15
		//  [CAM]
		//    camera.multiformat_output15.format_enable.(value)
		//  [INFO]
		//    "Multi format output15 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-15）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput15EnableFormat
		{
			get { return m_mf_output15_enable_format; }
            // If value is null, reading its m_valid throws before output 15 is changed.
            set
            {
                m_mf_output15_enable_format.m_valid = value.m_valid;
                m_mf_output15_enable_format.m_fource = !m_mf_output15_enable_format.m_fource;
                m_mf_output15_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput15EnableFormat");
            }
		}

		//
		// multiformat_output16.format_enable
		//
		//  11-039-299-16
		//  [CAM]
		//    camera.multiformat_output16.format_enable.(value)
		//  [INFO]
		//    "Multi format output16 Format enable display and read.
		//     If return value == true (1) : Format can operate.
		//     If return value == false (0) : Format not operate."
		//  [CLASSIFICATION]
		//    Injected from camera side（11-039-299-16）
		//  [PARAMETER]
		//    Multiple-value parameter.
		//  [Upper limit]
		//    0x1F (all data is true = 1 = Format can operate)
		//  [Lower limit]
		//    0x00 (all data is false = 0 = Format not operate)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatArrayValue MfOutput16EnableFormat
		{
			get { return m_mf_output16_enable_format; }
            // Output 16's enable set is the last of the series. Its string must stay
            // "MfOutput16EnableFormat".
            set
            {
                m_mf_output16_enable_format.m_valid = value.m_valid;
                m_mf_output16_enable_format.m_fource = !m_mf_output16_enable_format.m_fource;
                m_mf_output16_enable_format.m_value = value.m_value;
                NotifyChanged("MfOutput16EnableFormat");
            }
		}

		//
		// multiformat_system.current_format
		//
		//  11-038-1102
		//  [CAM]
		//    camera.multiformat_system.current_format.(value)
		//  [INFO]
		//    "Multi format cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1102）
		//    Data retention（11-038-1102）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_system_cur_format=0x00, mf_system_enable_format=0x00"
		//    "mf_system_cur_format=0x01, mf_system_enable_format=0x01"
		//    "mf_system_cur_format=0x02, mf_system_enable_format=0x02"
		//    "mf_system_cur_format=0x03, mf_system_enable_format=0x03"
		//    "mf_system_cur_format=0x04, mf_system_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfSystemCurrentFormat
		{
			get { return m_mf_system_cur_format; }
            // The header lets this value be set from the status display side, yet this setter does
            // not compare it with MfSystemEnableFormat or with the 0x00 to 0x1F (0 to 31) range.
            // The pairing listed above is not enforced here.
            set
            {
                m_mf_system_cur_format.m_valid = value.m_valid;
                // The flag flips on every write, so a value echoed back unchanged still marks the
                // property for refresh.
                m_mf_system_cur_format.m_fource = !m_mf_system_cur_format.m_fource;
                m_mf_system_cur_format.m_value = value.m_value;
                // Only this property is announced. Listeners of the enable set are not notified.
                NotifyChanged("MfSystemCurrentFormat");
            }
		}

		//
		// multiformat_camtm.current_format
		//
		//  11-038-1103
		//  [CAM]
		//    camera.multiformat_camtm.current_format.(value)
		//  [INFO]
		//    "Multi format Camera Transmit cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1103）
		//    Data retention（11-038-1103）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_camtm_cur_format=0x00, mf_camtm_enable_format=0x00"
		//    "mf_camtm_cur_format=0x01, mf_camtm_enable_format=0x01"
		//    "mf_camtm_cur_format=0x02, mf_camtm_enable_format=0x02"
		//    "mf_camtm_cur_format=0x03, mf_camtm_enable_format=0x03"
		//    "mf_camtm_cur_format=0x04, mf_camtm_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfCameraTransmitCurrentFormat
		{
			get { return m_mf_camtm_cur_format; }
            // The blocking during lens setup, adjustment and menu operation described above is not
            // checked in this setter. The value is stored whenever it is assigned.
            set
            {
                m_mf_camtm_cur_format.m_valid = value.m_valid;
                // The camera transmit current format has its own flag, separate from the system
                // current format.
                m_mf_camtm_cur_format.m_fource = !m_mf_camtm_cur_format.m_fource;
                m_mf_camtm_cur_format.m_value = value.m_value;
                NotifyChanged("MfCameraTransmitCurrentFormat");
            }
		}

		//
		// multiformat_output1.current_format
		//
		//  11-038-1104-1
		//  [CAM]
		//    camera.multiformat_output1.current_format.(value)
		//  [INFO]
		//    "Multi format output1 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-1）
		//    Data retention（11-038-1104-1）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output1_cur_format=0x00, mf_output1_enable_format=0x00"
		//    "mf_output1_cur_format=0x01, mf_output1_enable_format=0x01"
		//    "mf_output1_cur_format=0x02, mf_output1_enable_format=0x02"
		//    "mf_output1_cur_format=0x03, mf_output1_enable_format=0x03"
		//    "mf_output1_cur_format=0x04, mf_output1_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput1CurrentFormat
		{
			get { return m_mf_output1_cur_format; }
            // Output 1's current format is copied as given. Whether it appears in output 1's
            // enable set is not checked.
            set
            {
                m_mf_output1_cur_format.m_valid = value.m_valid;
                m_mf_output1_cur_format.m_fource = !m_mf_output1_cur_format.m_fource;
                m_mf_output1_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput1CurrentFormat");
            }
		}

		//
		// multiformat_output2.current_format
		//
		//  11-038-1104-2
		//  [CAM]
		//    camera.multiformat_output2.current_format.(value)
		//  [INFO]
		//    "Multi format output2 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-2）
		//    Data retention（11-038-1104-2）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output2_cur_format=0x00, mf_output2_enable_format=0x00"
		//    "mf_output2_cur_format=0x01, mf_output2_enable_format=0x01"
		//    "mf_output2_cur_format=0x02, mf_output2_enable_format=0x02"
		//    "mf_output2_cur_format=0x03, mf_output2_enable_format=0x03"
		//    "mf_output2_cur_format=0x04, mf_output2_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput2CurrentFormat
		{
			get { return m_mf_output2_cur_format; }
            // If value is null, the first read throws and output 2's current format stays as it
            // was.
            set
            {
                m_mf_output2_cur_format.m_valid = value.m_valid;
                m_mf_output2_cur_format.m_fource = !m_mf_output2_cur_format.m_fource;
                m_mf_output2_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput2CurrentFormat");
            }
		}

		//
		// multiformat_output3.current_format
		//
		//  11-038-1104-3
		//  [CAM]
		//    camera.multiformat_output3.current_format.(value)
		//  [INFO]
		//    "Multi format output3 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-3）
		//    Data retention（11-038-1104-3）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output3_cur_format=0x00, mf_output3_enable_format=0x00"
		//    "mf_output3_cur_format=0x01, mf_output3_enable_format=0x01"
		//    "mf_output3_cur_format=0x02, mf_output3_enable_format=0x02"
		//    "mf_output3_cur_format=0x03, mf_output3_enable_format=0x03"
		//    "mf_output3_cur_format=0x04, mf_output3_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput3CurrentFormat
		{
			get { return m_mf_output3_cur_format; }
            // Output 3's validity is copied first, so an invalid reading still replaces the stored
            // format.
            set
            {
                m_mf_output3_cur_format.m_valid = value.m_valid;
                m_mf_output3_cur_format.m_fource = !m_mf_output3_cur_format.m_fource;
                m_mf_output3_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput3CurrentFormat");
            }
		}

		//
		// multiformat_output4.current_format
		//
		//  11-038-1104-4
		//  [CAM]
		//    camera.multiformat_output4.current_format.(value)
		//  [INFO]
		//    "Multi format output4 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-4）
		//    Data retention（11-038-1104-4）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output4_cur_format=0x00, mf_output4_enable_format=0x00"
		//    "mf_output4_cur_format=0x01, mf_output4_enable_format=0x01"
		//    "mf_output4_cur_format=0x02, mf_output4_enable_format=0x02"
		//    "mf_output4_cur_format=0x03, mf_output4_enable_format=0x03"
		//    "mf_output4_cur_format=0x04, mf_output4_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput4CurrentFormat
		{
			get { return m_mf_output4_cur_format; }
            // Writing output 4's current format leaves MfOutput4EnableFormat unchanged and
            // unannounced.
            set
            {
                m_mf_output4_cur_format.m_valid = value.m_valid;
                m_mf_output4_cur_format.m_fource = !m_mf_output4_cur_format.m_fource;
                m_mf_output4_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput4CurrentFormat");
            }
		}

		//
		// multiformat_output5.current_format
		//
		//  11-038-1104-5
		//  [CAM]
		//    camera.multiformat_output5.current_format.(value)
		//  [INFO]
		//    "Multi format output5 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-5）
		//    Data retention（11-038-1104-5）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output5_cur_format=0x00, mf_output5_enable_format=0x00"
		//    "mf_output5_cur_format=0x01, mf_output5_enable_format=0x01"
		//    "mf_output5_cur_format=0x02, mf_output5_enable_format=0x02"
		//    "mf_output5_cur_format=0x03, mf_output5_enable_format=0x03"
		//    "mf_output5_cur_format=0x04, mf_output5_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput5CurrentFormat
		{
			get { return m_mf_output5_cur_format; }
            // The default of 0x00 listed above is not applied here. Output 5 holds whatever the
            // last assignment carried.
            set
            {
                m_mf_output5_cur_format.m_valid = value.m_valid;
                m_mf_output5_cur_format.m_fource = !m_mf_output5_cur_format.m_fource;
                m_mf_output5_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput5CurrentFormat");
            }
		}

		//
		// multiformat_output6.current_format
		//
		//  11-038-1104-6
		//  [CAM]
		//    camera.multiformat_output6.current_format.(value)
		//  [INFO]
		//    "Multi format output6 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-6）
		//    Data retention（11-038-1104-6）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output6_cur_format=0x00, mf_output6_enable_format=0x00"
		//    "mf_output6_cur_format=0x01, mf_output6_enable_format=0x01"
		//    "mf_output6_cur_format=0x02, mf_output6_enable_format=0x02"
		//    "mf_output6_cur_format=0x03, mf_output6_enable_format=0x03"
		//    "mf_output6_cur_format=0x04, mf_output6_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput6CurrentFormat
		{
			get { return m_mf_output6_cur_format; }
            // Two identical writes to output 6 flip its refresh flag back to its earlier state.
            set
            {
                m_mf_output6_cur_format.m_valid = value.m_valid;
                m_mf_output6_cur_format.m_fource = !m_mf_output6_cur_format.m_fource;
                m_mf_output6_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput6CurrentFormat");
            }
		}

		//
		// multiformat_output7.current_format
		//
		//  11-038-1104-7
		//  [CAM]
		//    camera.multiformat_output7.current_format.(value)
		//  [INFO]
		//    "Multi format output7 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-7）
		//    Data retention（11-038-1104-7）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output7_cur_format=0x00, mf_output7_enable_format=0x00"
		//    "mf_output7_cur_format=0x01, mf_output7_enable_format=0x01"
		//    "mf_output7_cur_format=0x02, mf_output7_enable_format=0x02"
		//    "mf_output7_cur_format=0x03, mf_output7_enable_format=0x03"
		//    "mf_output7_cur_format=0x04, mf_output7_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput7CurrentFormat
		{
			get { return m_mf_output7_cur_format; }
            // The argument's m_fource is ignored. Only output 7's stored flag is flipped.
            set
            {
                m_mf_output7_cur_format.m_valid = value.m_valid;
                m_mf_output7_cur_format.m_fource = !m_mf_output7_cur_format.m_fource;
                m_mf_output7_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput7CurrentFormat");
            }
		}

		//
		// multiformat_output8.current_format
		//
		//  11-038-1104-8
		//  [CAM]
		//    camera.multiformat_output8.current_format.(value)
		//  [INFO]
		//    "Multi format output8 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-8）
		//    Data retention（11-038-1104-8）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output8_cur_format=0x00, mf_output8_enable_format=0x00"
		//    "mf_output8_cur_format=0x01, mf_output8_enable_format=0x01"
		//    "mf_output8_cur_format=0x02, mf_output8_enable_format=0x02"
		//    "mf_output8_cur_format=0x03, mf_output8_enable_format=0x03"
		//    "mf_output8_cur_format=0x04, mf_output8_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput8CurrentFormat
		{
			get { return m_mf_output8_cur_format; }
            // The notification for output 8 follows all three writes.
            set
            {
                m_mf_output8_cur_format.m_valid = value.m_valid;
                m_mf_output8_cur_format.m_fource = !m_mf_output8_cur_format.m_fource;
                m_mf_output8_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput8CurrentFormat");
            }
		}

		//
		// multiformat_output9.current_format
		//
		//  11-038-1104-9
		//  [CAM]
		//    camera.multiformat_output9.current_format.(value)
		//  [INFO]
		//    "Multi format output9 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-9）
		//    Data retention（11-038-1104-9）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output9_cur_format=0x00, mf_output9_enable_format=0x00"
		//    "mf_output9_cur_format=0x01, mf_output9_enable_format=0x01"
		//    "mf_output9_cur_format=0x02, mf_output9_enable_format=0x02"
		//    "mf_output9_cur_format=0x03, mf_output9_enable_format=0x03"
		//    "mf_output9_cur_format=0x04, mf_output9_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput9CurrentFormat
		{
			get { return m_mf_output9_cur_format; }
            // Output 9 keeps a separate holder, so its current format is independent of the other
            // outputs' formats.
            set
            {
                m_mf_output9_cur_format.m_valid = value.m_valid;
                m_mf_output9_cur_format.m_fource = !m_mf_output9_cur_format.m_fource;
                m_mf_output9_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput9CurrentFormat");
            }
		}

		//
		// multiformat_output10.current_format
		//
		//  11-038-1104-10
		//  [CAM]
		//    camera.multiformat_output10.current_format.(value)
		//  [INFO]
		//    "Multi format output10 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-10）
		//    Data retention（11-038-1104-10）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output10_cur_format=0x00, mf_output10_enable_format=0x00"
		//    "mf_output10_cur_format=0x01, mf_output10_enable_format=0x01"
		//    "mf_output10_cur_format=0x02, mf_output10_enable_format=0x02"
		//    "mf_output10_cur_format=0x03, mf_output10_enable_format=0x03"
		//    "mf_output10_cur_format=0x04, mf_output10_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput10CurrentFormat
		{
			get { return m_mf_output10_cur_format; }
            // The two-digit number 10 appears in the field, the property and the announced string,
            // and all three must change together.
            set
            {
                m_mf_output10_cur_format.m_valid = value.m_valid;
                m_mf_output10_cur_format.m_fource = !m_mf_output10_cur_format.m_fource;
                m_mf_output10_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput10CurrentFormat");
            }
		}

		//
		// multiformat_output11.current_format
		//
		//  11-038-1104-11
		//  [CAM]
		//    camera.multiformat_output11.current_format.(value)
		//  [INFO]
		//    "Multi format output11 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-11）
		//    Data retention（11-038-1104-11）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output11_cur_format=0x00, mf_output11_enable_format=0x00"
		//    "mf_output11_cur_format=0x01, mf_output11_enable_format=0x01"
		//    "mf_output11_cur_format=0x02, mf_output11_enable_format=0x02"
		//    "mf_output11_cur_format=0x03, mf_output11_enable_format=0x03"
		//    "mf_output11_cur_format=0x04, mf_output11_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput11CurrentFormat
		{
			get { return m_mf_output11_cur_format; }
            // Output 11's current format is stored with no check against the 0x1F upper limit.
            set
            {
                m_mf_output11_cur_format.m_valid = value.m_valid;
                m_mf_output11_cur_format.m_fource = !m_mf_output11_cur_format.m_fource;
                m_mf_output11_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput11CurrentFormat");
            }
		}

		//
		// multiformat_output12.current_format
		//
		//  11-038-1104-12
		//  [CAM]
		//    camera.multiformat_output12.current_format.(value)
		//  [INFO]
		//    "Multi format output12 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-12）
		//    Data retention（11-038-1104-12）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output12_cur_format=0x00, mf_output12_enable_format=0x00"
		//    "mf_output12_cur_format=0x01, mf_output12_enable_format=0x01"
		//    "mf_output12_cur_format=0x02, mf_output12_enable_format=0x02"
		//    "mf_output12_cur_format=0x03, mf_output12_enable_format=0x03"
		//    "mf_output12_cur_format=0x04, mf_output12_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput12CurrentFormat
		{
			get { return m_mf_output12_cur_format; }
            // A value for output 12 that is re-sent unchanged still flips its flag and still
            // raises a notification.
            set
            {
                m_mf_output12_cur_format.m_valid = value.m_valid;
                m_mf_output12_cur_format.m_fource = !m_mf_output12_cur_format.m_fource;
                m_mf_output12_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput12CurrentFormat");
            }
		}

		//
		// multiformat_output13.current_format
		//
		//  11-038-1104-13
		//  [CAM]
		//    camera.multiformat_output13.current_format.(value)
		//  [INFO]
		//    "Multi format output13 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-13）
		//    Data retention（11-038-1104-13）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output13_cur_format=0x00, mf_output13_enable_format=0x00"
		//    "mf_output13_cur_format=0x01, mf_output13_enable_format=0x01"
		//    "mf_output13_cur_format=0x02, mf_output13_enable_format=0x02"
		//    "mf_output13_cur_format=0x03, mf_output13_enable_format=0x03"
		//    "mf_output13_cur_format=0x04, mf_output13_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput13CurrentFormat
		{
			get { return m_mf_output13_cur_format; }
            // Output 13's validity and value come from one argument but are written in separate
            // steps, validity first.
            set
            {
                m_mf_output13_cur_format.m_valid = value.m_valid;
                m_mf_output13_cur_format.m_fource = !m_mf_output13_cur_format.m_fource;
                m_mf_output13_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput13CurrentFormat");
            }
		}

		//
		// multiformat_output14.current_format
		//
		//  11-038-1104-14
		//  [CAM]
		//    camera.multiformat_output14.current_format.(value)
		//  [INFO]
		//    "Multi format output14 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-14）
		//    Data retention（11-038-1104-14）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output14_cur_format=0x00, mf_output14_enable_format=0x00"
		//    "mf_output14_cur_format=0x01, mf_output14_enable_format=0x01"
		//    "mf_output14_cur_format=0x02, mf_output14_enable_format=0x02"
		//    "mf_output14_cur_format=0x03, mf_output14_enable_format=0x03"
		//    "mf_output14_cur_format=0x04, mf_output14_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput14CurrentFormat
		{
			get { return m_mf_output14_cur_format; }
            // Output 14 follows the same order as the other current formats: validity, flag,
            // value, then notification.
            set
            {
                m_mf_output14_cur_format.m_valid = value.m_valid;
                m_mf_output14_cur_format.m_fource = !m_mf_output14_cur_format.m_fource;
                m_mf_output14_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput14CurrentFormat");
            }
		}

		//
		// multiformat_output15.current_format
		//
		//  11-038-1104-15
		//  [CAM]
		//    camera.multiformat_output15.current_format.(value)
		//  [INFO]
		//    "Multi format output15 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-15）
		//    Data retention（11-038-1104-15）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output15_cur_format=0x00, mf_output15_enable_format=0x00"
		//    "mf_output15_cur_format=0x01, mf_output15_enable_format=0x01"
		//    "mf_output15_cur_format=0x02, mf_output15_enable_format=0x02"
		//    "mf_output15_cur_format=0x03, mf_output15_enable_format=0x03"
		//    "mf_output15_cur_format=0x04, mf_output15_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput15CurrentFormat
		{
			get { return m_mf_output15_cur_format; }
            // If value is null, reading its m_valid throws before output 15's holder is written.
            set
            {
                m_mf_output15_cur_format.m_valid = value.m_valid;
                m_mf_output15_cur_format.m_fource = !m_mf_output15_cur_format.m_fource;
                m_mf_output15_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput15CurrentFormat");
            }
		}

		//
		// multiformat_output16.current_format
		//
		//  11-038-1104-16
		//  [CAM]
		//    camera.multiformat_output16.current_format.(value)
		//  [INFO]
		//    "Multi format output16 cur.format read and R/W."
		//  [CLASSIFICATION]
		//    Set from status display side（11-038-1104-16）
		//    Data retention（11-038-1104-16）
		//  [PARAMETER]
		//    Combination parameter.
		//    Function is blocked during lens setup, adjustment and menu operation.
		//  [Upper limit]
		//    0x1F
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//  [Combination parameter]
		//    "mf_output16_cur_format=0x00, mf_output16_enable_format=0x00"
		//    "mf_output16_cur_format=0x01, mf_output16_enable_format=0x01"
		//    "mf_output16_cur_format=0x02, mf_output16_enable_format=0x02"
		//    "mf_output16_cur_format=0x03, mf_output16_enable_format=0x03"
		//    "mf_output16_cur_format=0x04, mf_output16_enable_format=0x04"
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaMultiFormatValue MfOutput16CurrentFormat
		{
			get { return m_mf_output16_cur_format; }
            // Output 16's current format is the last of the series. Its string must stay
            // "MfOutput16CurrentFormat".
            set
            {
                m_mf_output16_cur_format.m_valid = value.m_valid;
                m_mf_output16_cur_format.m_fource = !m_mf_output16_cur_format.m_fource;
                m_mf_output16_cur_format.m_value = value.m_value;
                NotifyChanged("MfOutput16CurrentFormat");
            }
		}


		//
		// op_vfdisp_all_extender
		//
		//  11-059-3658-1
		//  [CAM]
		//    operation.vfdisp_all_extender.bool
		//  [INFO]
		//    "VFDisp (initial values) extender display "ON/OFF" lighting control
		//    To light extender icon from extender data of VFDisp data when VFDisp is requested
		//    when "operation.vfdisp_all_extender.bool.true(1.0)" and to turn off when false."
		//  [CLASSIFICATION]
		//    Set from box side（11-059-3658-1）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    0x01
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaBoolValue OpVfDispExtender
		{
			get { return m_op_vfdisp_extender; }
            // Each viewfinder indicator switch has its own holder and flag. Writing the extender
            // switch announces only OpVfDispExtender.
            set
            {
                m_op_vfdisp_extender.m_valid = value.m_valid;
                // The flag flips on every write, so re-sending the same on or off state still
                // marks the switch for refresh.
                m_op_vfdisp_extender.m_fource = !m_op_vfdisp_extender.m_fource;
                m_op_vfdisp_extender.m_value = value.m_value;
                NotifyChanged("OpVfDispExtender");
            }
		}

		//
		// op_vfdisp_all_zoom
		//
		//  11-059-3658-2
		//  [CAM]
		//    operation.vfdisp_all_zoom.bool
		//  [INFO]
		//    "VFDisp (initial values) zoom display "ON/OFF" lighting control
		//    To light Z icon from zoom data of VFDisp data when VFDisp is requested
		//    when "operation.vfdisp_all_zoom.bool.true(1.0)" and to turn off when false."
		//  [CLASSIFICATION]
		//    Set from box side（11-059-3658-2）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    0x01
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaBoolValue OpVfDispZoom
		{
			get { return m_op_vfdisp_zoom; }
            // The zoom switch is separate from OpVfDispZoomDisp. Writing one neither changes nor
            // announces the other.
            set
            {
                m_op_vfdisp_zoom.m_valid = value.m_valid;
                m_op_vfdisp_zoom.m_fource = !m_op_vfdisp_zoom.m_fource;
                m_op_vfdisp_zoom.m_value = value.m_value;
                NotifyChanged("OpVfDispZoom");
            }
		}

		//
		// op_vfdisp_all_zoom_display
		//
		//  11-059-3658-3
		//  [CAM]
		//    operation.vfdisp_all_zoom_display.(value)
		//  [CLASSIFICATION]
		//    Set from box side（11-059-3658-3）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit (.ZoomDisplay)]
		//    0x04 (.ZoomDisplay)
		//  [Lower limit (.ZoomDisplay)]
		//    0x00 (.ZoomDisplay)
		//  [Default (.ZoomDisplay)]
		//    0x01 (.ZoomDisplay)
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaBoolValue OpVfDispZoomDisp
		{
			get { return m_op_vfdisp_zoom_disp; }
            // The value is stored as given, with no check against the limits or the default listed
            // above.
            set
            {
                m_op_vfdisp_zoom_disp.m_valid = value.m_valid;
                m_op_vfdisp_zoom_disp.m_fource = !m_op_vfdisp_zoom_disp.m_fource;
                m_op_vfdisp_zoom_disp.m_value = value.m_value;
                NotifyChanged("OpVfDispZoomDisp");
            }
		}

		//
		// op_vfdisp_all_focus
		//
		//  11-059-3658-4
		//  [CAM]
		//    operation.vfdisp_all_focus.bool
		//  [INFO]
		//    "VFDisp (initial values) focus display "ON/OFF" lighting control
		//    To light foucus icon from focus data of VFDisp data when VFDisp is requested
		//    when "operation.vfdisp_all_focus.bool.true(1.0)" and to turn off when false."
		//  [CLASSIFICATION]
		//    Set from box side（11-059-3658-4）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    0x01
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaBoolValue OpVfDispFocus
		{
			get { return m_op_vfdisp_focus; }
            // The focus switch is copied without comparison. An unchanged state still flips its
            // flag and announces.
            set
            {
                m_op_vfdisp_focus.m_valid = value.m_valid;
                m_op_vfdisp_focus.m_fource = !m_op_vfdisp_focus.m_fource;
                m_op_vfdisp_focus.m_value = value.m_value;
                NotifyChanged("OpVfDispFocus");
            }
		}

		//
		// op_vfdisp_all_nd
		//
		//  11-059-3658-5
		//  [CAM]
		//    operation.vfdisp_all_nd.bool
		//  [INFO]
		//    "VFDisp (initial values) ND display "ON/OFF" lighting control
		//    To light ND icon from ND data of VFDisp data when VFDisp is requested
		//    when "operation.vfdisp_all_nd.bool.true(1.0)" and to turn off when false."
		//  [CLASSIFICATION]
		//    Set from box side（11-059-3658-5）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    0x01
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaBoolValue OpVfDispND
		{
			get { return m_op_vfdisp_nd; }
            // The announced string "OpVfDispND" follows the property name, not the lower-case
            // field name, and must keep matching the property.
            set
            {
                m_op_vfdisp_nd.m_valid = value.m_valid;
                m_op_vfdisp_nd.m_fource = !m_op_vfdisp_nd.m_fource;
                m_op_vfdisp_nd.m_value = value.m_value;
                NotifyChanged("OpVfDispND");
            }
		}

		//
		// op_vfdisp_all_cc
		//
		//  11-059-3658-6
		//  [CAM]
		//    operation.vfdisp_all_cc.bool
		//  [INFO]
		//    "VFDisp (initial values) CC display "ON/OFF" lighting control
		//    To light CC icon from CC data of VFDisp data when VFDisp is requested
		//    when "operation.vfdisp_all_cc.bool.true(1.0)" and to turn off when false."
		//  [CLASSIFICATION]
		//    Set from box side（11-059-3658-6）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    0x01
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaBoolValue OpVfDispCC
		{
			get { return m_op_vfdisp_cc; }
            // As with ND, the string "OpVfDispCC" uses the property's capitals, not the field's
            // lower-case spelling.
            set
            {
                m_op_vfdisp_cc.m_valid = value.m_valid;
                m_op_vfdisp_cc.m_fource = !m_op_vfdisp_cc.m_fource;
                m_op_vfdisp_cc.m_value = value.m_value;
                NotifyChanged("OpVfDispCC");
            }
		}

		//
		// op_vfdisp_all_5600K
		//
		//  11-059-3658-7
		//  [CAM]
		//    operation.vfdisp_all_5600K.bool
		//  [INFO]
		//    "VFDisp (initial values) 5600K display "ON/OFF" lighting control
		//    To light 5600K icon from 5600K data of VFDisp data when VFDisp is requested
		//    when "operation.vfdisp_all_5600K.bool.true(1.0)" and to turn off when false."
		//  [CLASSIFICATION]
		//    Set from box side（11-059-3658-7）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    0x01
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaBoolValue OpVfDisp5600K
		{
			get { return m_op_vfdisp_5600k; }
            // "OpVfDisp5600K" ends in a capital K while the field ends in a lower-case k. The
            // string must follow the property name.
            set
            {
                m_op_vfdisp_5600k.m_valid = value.m_valid;
                m_op_vfdisp_5600k.m_fource = !m_op_vfdisp_5600k.m_fource;
                m_op_vfdisp_5600k.m_value = value.m_value;
                NotifyChanged("OpVfDisp5600K");
            }
		}

		//
		// op_vfdisp_all_iris
		//
		//  11-059-3658-8
		//  [CAM]
		//    operation.vfdisp_all_iris.bool
		//  [INFO]
		//    "VFDisp (initial values) iris display "ON/OFF" lighting control
		//    To light iris icon from iris data of VFDisp data when VFDisp is requested
		//    when "operation.vfdisp_all_iris.bool.true(1.0)" and to turn off when false."
		//  [CLASSIFICATION]
		//    Set from box side（11-059-3658-8）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    0x01
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaBoolValue OpVfDispIris
		{
			get { return m_op_vfdisp_iris; }
            // If value is null, reading its m_valid throws before the iris switch is touched.
            set
            {
                m_op_vfdisp_iris.m_valid = value.m_valid;
                m_op_vfdisp_iris.m_fource = !m_op_vfdisp_iris.m_fource;
                m_op_vfdisp_iris.m_value = value.m_value;
                NotifyChanged("OpVfDispIris");
            }
		}

		//
		// op_vfdisp_all_white
		//
		//  11-059-3658-9
		//  [CAM]
		//    operation.vfdisp_all_white.bool
		//  [INFO]
		//    "VFDisp (initial values) white display "ON/OFF" lighting control
		//    To light white icon from white data of VFDisp data when VFDisp is requested
		//    when "operation.vfdisp_all_white.bool.true(1.0)" and to turn off when false."
		//  [CLASSIFICATION]
		//    Set from box side（11-059-3658-9）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    0x01
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaBoolValue OpVfDispWhite
		{
			get { return m_op_vfdisp_white; }
            // The white switch's validity is copied before its state, so an invalid reading still
            // replaces the stored on or off value.
            set
            {
                m_op_vfdisp_white.m_valid = value.m_valid;
                m_op_vfdisp_white.m_fource = !m_op_vfdisp_white.m_fource;
                m_op_vfdisp_white.m_value = value.m_value;
                NotifyChanged("OpVfDispWhite");
            }
		}

		//
		// op_vfdisp_all_digital_extender
		//
		//  11-059-3658-10
		//  [CAM]
		//    operation.vfdisp_all_digital_extender.bool
		//  [INFO]
		//    "VFDisp (initial values) digital extender display "ON/OFF" lighting control
		//    To light digital extender icon from digital extender data of VFDisp data When VFDisp is requested
		//    when "operation.vfdisp_all_digital_extender.bool.true(1.0)" and to turn off when false."
		//  [CLASSIFICATION]
		//    Set from box side（11-059-3658-10）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    0x01
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaBoolValue OpVfDispDigitalExtender
		{
			get { return m_op_vfdisp_digital_extender; }
            // The digital extender switch is separate from OpVfDispExtender. Writing one does not
            // change or announce the other.
            set
            {
                m_op_vfdisp_digital_extender.m_valid = value.m_valid;
                m_op_vfdisp_digital_extender.m_fource = !m_op_vfdisp_digital_extender.m_fource;
                m_op_vfdisp_digital_extender.m_value = value.m_value;
                NotifyChanged("OpVfDispDigitalExtender");
            }
		}

		//
		// op_vfdisp_all_gain
		//
		//  11-059-3658-11
		//  [CAM]
		//    operation.vfdisp_all_gain.bool
		//  [INFO]
		//    "VFDisp (initial values) gain_dB display "ON/OFF" lighting control
		//    To light Gain db display from gain_dB data of VFDisp data when VFDisp is requested
		//    when "operation.vfdisp_all_gain.bool.true(1.0)" and to turn off when false."
		//  [CLASSIFICATION]
		//    Set from box side（11-059-3658-11）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    0x01
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaBoolValue OpVfDispGain
		{
			get { return m_op_vfdisp_gain; }
            // Two identical writes to the gain switch flip its flag back to where it started.
            set
            {
                m_op_vfdisp_gain.m_valid = value.m_valid;
                m_op_vfdisp_gain.m_fource = !m_op_vfdisp_gain.m_fource;
                m_op_vfdisp_gain.m_value = value.m_value;
                NotifyChanged("OpVfDispGain");
            }
		}

		//
		// op_vfdisp_all_shutter
		//
		//  11-059-3658-12
		//  [CAM]
		//    operation.vfdisp_all_shutter.bool
		//  [INFO]
		//    "VFDisp (initial values) shutter display "ON/OFF" lighting control
		//    To light shutter speed display from shutter data of VFDisp data when VFDisp is requested
		//    when "operation.vfdisp_all_shutter.bool.true(1.0)" and to turn off when false."
		//  [CLASSIFICATION]
		//    Set from box side（11-059-3658-12）
		//  [PARAMETER]
		//    Single-value parameter.
		//  [Upper limit]
		//    0x01
		//  [Lower limit]
		//    0x00
		//  [Default]
		//    0x00
		//
        [XmlIgnore] // Discrimination of redundant data
        public CnaBoolValue OpVfDispShutter
		{
			get { return m_op_vfdisp_shutter; }
            // The shutter switch is the last indicator here. Its notification follows all three
            // writes, so a handler sees the finished update.
            set
            {
                m_op_vfdisp_shutter.m_valid = value.m_valid;
                m_op_vfdisp_shutter.m_fource = !m_op_vfdisp_shutter.m_fource;
                m_op_vfdisp_shutter.m_value = value.m_value;
                NotifyChanged("OpVfDispShutter");
            }
		}
	}
}
