/*
 * Exposes indicator states to bindings: each property wraps a CnaBoolValue or CnaByteValue backing
 * field. Every setter copies the incoming validity flag and value into the existing field, flips
 * that field's m_fource, and then raises PropertyChanged through NotifyChanged with the property's
 * own name. Because the getter hands out the backing field and the setter writes into it instead
 * of reassigning it, the backing fields must be initialised elsewhere in the class before any
 * property is set. Bool properties and their byte "Norm" counterparts are set independently;
 * nothing here keeps a pair consistent.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Telririx.Common.CnaClassLibrary
{
    public partial class CnaValue : INotifyPropertyChanged
    {
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing or reading this property, so the indicator
        /// states are left out of any XML that CnaValue is serialised to.
        /// </summary>
        [XmlIgnore()]
        public CnaBoolValue OpVfDispBattery
        {
            get { return m_op_vfdisp_battery; }
            // The incoming object is never stored: only its m_valid and m_value are copied, so
            // whatever the caller keeps afterwards stays separate from this field.
            set
            {
                m_op_vfdisp_battery.m_valid = value.m_valid;
                // m_fource is inverted rather than copied, so the field's state differs after
                // every assignment even when validity and value are the same as before. For
                // example, setting valid=true, value=false twice leaves m_fource at its starting
                // state after the second set, but changed after the first.
                m_op_vfdisp_battery.m_fource = !m_op_vfdisp_battery.m_fource; 
                m_op_vfdisp_battery.m_value = value.m_value;
                // The event is raised after all three fields are written, so a handler that reads
                // OpVfDispBattery sees the complete new state.
                NotifyChanged("OpVfDispBattery");
            }
        }
        [XmlIgnore]
        public CnaBoolValue OpVfDispReturn
        {
            get { return m_op_vfdisp_return; }
            set
            {
                m_op_vfdisp_return.m_valid = value.m_valid;
                m_op_vfdisp_return.m_fource = !m_op_vfdisp_return.m_fource; 
                m_op_vfdisp_return.m_value = value.m_value;
                NotifyChanged("OpVfDispReturn");
            }
        }
        [XmlIgnore]
        public CnaBoolValue OpVfDispTalk
        {
            get { return m_op_vfdisp_talk; }
            set
            {
                m_op_vfdisp_talk.m_valid = value.m_valid;
                m_op_vfdisp_talk.m_fource = !m_op_vfdisp_talk.m_fource; 
                m_op_vfdisp_talk.m_value = value.m_value;
                NotifyChanged("OpVfDispTalk");
            }
        }
        /// <summary>
        /// Same copy, flip and notify steps as the bool properties, but the payload is a
        /// CnaByteValue.
        /// </summary>
        [XmlIgnore]
        public CnaByteValue OpVfDispMessage
        {
            get { return m_op_vfdisp_message; }
            set
            {
                m_op_vfdisp_message.m_valid = value.m_valid;
                m_op_vfdisp_message.m_fource = !m_op_vfdisp_message.m_fource; 
                m_op_vfdisp_message.m_value = value.m_value;
                NotifyChanged("OpVfDispMessage");
            }
        }
		/// <summary>
		/// The indicator properties below repeat the same pattern. Each name passed to
		/// NotifyChanged must match its property name exactly, or bindings listening for that
		/// property are not updated.
		/// </summary>
		[XmlIgnore]
		public CnaBoolValue OpIndNd
		{
			get { return m_op_ind_nd; }
			set
			{
				m_op_ind_nd.m_valid = value.m_valid;
				m_op_ind_nd.m_fource = !m_op_ind_nd.m_fource; 
				m_op_ind_nd.m_value = value.m_value;
				NotifyChanged("OpIndNd");
			}
		}
		/// <summary>
		/// Byte counterpart of OpIndNd. Writing one of the pair neither changes nor notifies the
		/// other.
		/// </summary>
		[XmlIgnore]
		public CnaByteValue OpIndNormNd
		{
			get { return m_op_indnorm_nd; }
			set
			{
				m_op_indnorm_nd.m_valid = value.m_valid;
				m_op_indnorm_nd.m_fource = !m_op_indnorm_nd.m_fource; 
				m_op_indnorm_nd.m_value = value.m_value;
				NotifyChanged("OpIndNormNd");
			}
		}
		[XmlIgnore]
		public CnaBoolValue OpIndCc
		{
			get { return m_op_ind_cc; }
			set
			{
				m_op_ind_cc.m_valid = value.m_valid;
				m_op_ind_cc.m_fource = !m_op_ind_cc.m_fource; 
				m_op_ind_cc.m_value = value.m_value;
				NotifyChanged("OpIndCc");
			}
		}
		[XmlIgnore]
		public CnaByteValue OpIndNormCc
		{
			get { return m_op_indnorm_cc; }
			set
			{
				m_op_indnorm_cc.m_valid = value.m_valid;
				m_op_indnorm_cc.m_fource = !m_op_indnorm_cc.m_fource; 
				m_op_indnorm_cc.m_value = value.m_value;
				NotifyChanged("OpIndNormCc");
			}
		}
		[XmlIgnore]
		public CnaBoolValue OpIndWhite
		{
			get { return m_op_ind_white; }
			set
			{
				m_op_ind_white.m_valid = value.m_valid;
				m_op_ind_white.m_fource = !m_op_ind_white.m_fource; 
				m_op_ind_white.m_value = value.m_value;
				NotifyChanged("OpIndWhite");
			}
		}
		[XmlIgnore]
		public CnaByteValue OpIndNormWhite
		{
			get { return m_op_indnorm_white; }
			set
			{
				m_op_indnorm_white.m_valid = value.m_valid;
				m_op_indnorm_white.m_fource = !m_op_indnorm_white.m_fource; 
				m_op_indnorm_white.m_value = value.m_value;
				NotifyChanged("OpIndNormWhite");
			}
		}
		/// <summary>
		/// The backing field's name uses a lower-case "k" while the property and notification
		/// string use "5600K"; only the string passed to NotifyChanged has to match the property.
		/// </summary>
		[XmlIgnore]
		public CnaBoolValue OpInd5600K
		{
			get { return m_op_ind_5600k; }
			set
			{
				m_op_ind_5600k.m_valid = value.m_valid;
				m_op_ind_5600k.m_fource = !m_op_ind_5600k.m_fource; 
				m_op_ind_5600k.m_value = value.m_value;
				NotifyChanged("OpInd5600K");
			}
		}
		[XmlIgnore]
		public CnaByteValue OpIndNorm5600K
		{
			get { return m_op_indnorm_5600k; }
			set
			{
				m_op_indnorm_5600k.m_valid = value.m_valid;
				m_op_indnorm_5600k.m_fource = !m_op_indnorm_5600k.m_fource; 
				m_op_indnorm_5600k.m_value = value.m_value;
				NotifyChanged("OpIndNorm5600K");
			}
		}
		[XmlIgnore]
		public CnaBoolValue OpIndGain
		{
			get { return m_op_ind_gain; }
			set
			{
				m_op_ind_gain.m_valid = value.m_valid;
				m_op_ind_gain.m_fource = !m_op_ind_gain.m_fource; 
				m_op_ind_gain.m_value = value.m_value;
				NotifyChanged("OpIndGain");
			}
		}
		[XmlIgnore]
		public CnaByteValue OpIndNormGain
		{
			get { return m_op_indnorm_gain; }
			set
			{
				m_op_indnorm_gain.m_valid = value.m_valid;
				m_op_indnorm_gain.m_fource = !m_op_indnorm_gain.m_fource; 
				m_op_indnorm_gain.m_value = value.m_value;
				NotifyChanged("OpIndNormGain");
			}
		}
		[XmlIgnore]
		public CnaBoolValue OpIndShutter
		{
			get { return m_op_ind_shutter; }
			set
			{
				m_op_ind_shutter.m_valid = value.m_valid;
				m_op_ind_shutter.m_fource = !m_op_ind_shutter.m_fource; 
				m_op_ind_shutter.m_value = value.m_value;
				NotifyChanged("OpIndShutter");
			}
		}
		[XmlIgnore]
		public CnaByteValue OpIndNormShutter
		{
			get { return m_op_indnorm_shutter; }
			set
			{
				m_op_indnorm_shutter.m_valid = value.m_valid;
				m_op_indnorm_shutter.m_fource = !m_op_indnorm_shutter.m_fource; 
				m_op_indnorm_shutter.m_value = value.m_value;
				NotifyChanged("OpIndNormShutter");
			}
		}
		[XmlIgnore]
		public CnaBoolValue OpIndFan
		{
			get { return m_op_ind_fan; }
			set
			{
				m_op_ind_fan.m_valid = value.m_valid;
				m_op_ind_fan.m_fource = !m_op_ind_fan.m_fource; 
				m_op_ind_fan.m_value = value.m_value;
				NotifyChanged("OpIndFan");
			}
		}
		[XmlIgnore]
		public CnaByteValue OpIndNormFan
		{
			get { return m_op_indnorm_fan; }
			set
			{
				m_op_indnorm_fan.m_valid = value.m_valid;
				m_op_indnorm_fan.m_fource = !m_op_indnorm_fan.m_fource; 
				m_op_indnorm_fan.m_value = value.m_value;
				NotifyChanged("OpIndNormFan");
			}
		}
		[XmlIgnore]
		public CnaBoolValue OpIndExtender
		{
			get { return m_op_ind_extender; }
			set
			{
				m_op_ind_extender.m_valid = value.m_valid;
				m_op_ind_extender.m_fource = !m_op_ind_extender.m_fource; 
				m_op_ind_extender.m_value = value.m_value;
				NotifyChanged("OpIndExtender");
			}
		}
		[XmlIgnore]
		public CnaByteValue OpIndNormExtender
		{
			get { return m_op_indnorm_extender; }
			set
			{
				m_op_indnorm_extender.m_valid = value.m_valid;
				m_op_indnorm_extender.m_fource = !m_op_indnorm_extender.m_fource; 
				m_op_indnorm_extender.m_value = value.m_value;
				NotifyChanged("OpIndNormExtender");
			}
		}
		/// <summary>
		/// OpIndFormat and OpIndNormFormat are the last pair of indicator properties, written with
		/// the same steps as the others.
		/// </summary>
		[XmlIgnore]
		public CnaBoolValue OpIndFormat
		{
			get { return m_op_ind_format; }
			set
			{
				m_op_ind_format.m_valid = value.m_valid;
				m_op_ind_format.m_fource = !m_op_ind_format.m_fource; 
				m_op_ind_format.m_value = value.m_value;
				NotifyChanged("OpIndFormat");
			}
		}
		[XmlIgnore]
		public CnaByteValue OpIndNormFormat
		{
			get { return m_op_indnorm_format; }
			set
			{
				m_op_indnorm_format.m_valid = value.m_valid;
				m_op_indnorm_format.m_fource = !m_op_indnorm_format.m_fource; 
				m_op_indnorm_format.m_value = value.m_value;
				NotifyChanged("OpIndNormFormat");
			}
		}
        /// <summary>
        /// Every setter in this file goes through this method. The argument becomes
        /// PropertyChangedEventArgs.PropertyName, so listeners use it to tell which indicator
        /// changed.
        /// </summary>
        private void NotifyChanged(string property)
        {
            // With no subscribers the event is null, and the setter's field writes still stand;
            // only the notification is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
