/*
 * Stores a set of control values for skin detail gates, gamma, black gamma, knee, auto knee and
 * colour matrix entries, each held as a small object with valid, force and value fields and
 * exposed as an XML element property for data binding. Each setter copies the incoming valid and
 * value into a stored field, usually flips the stored force flag, and raises a change notification
 * under the property's own name. The three per-channel gate properties are computed on read: each
 * combines the shared CcuSkinGateOn state with its own channel state by logical AND. Because of
 * that, assigning CcuSkinGateOn must also re-notify those three names. No setter reads the
 * incoming m_fource, and none checks or clamps the incoming value.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Telririx.Common.CnaClassLibrary
{
    //------------------------------------------------------------------------------------------------
    // CNA出力コンテナ クラス
    //------------------------------------------------------------------------------------------------
    public partial class CnaValue : INotifyPropertyChanged
    {
        // CCUタイプ・シミュレータのXAMLからバインドされたプロパティの参照先メンバ変数
        // 分割SysGate・ChOn有効否
        [XmlElement]
        public CnaBoolValue Skindetail1GateChOn
        {
            // The result is built in the field m_ret_skindetail1_gate_ch_on rather than by
            // returning the stored channel state. This way m_skindetail1_gate_ch_on keeps exactly
            // what the setter last received, while a bound view sees the combined state.
            get
            {
                // Example: shared gate valid true and channel valid false gives false. Shared
                // valid false gives false whatever the channel holds, so an invalid shared gate
                // marks all three channel results invalid.
                m_ret_skindetail1_gate_ch_on.m_valid = this.CcuSkinGateOn.m_valid && this.m_skindetail1_gate_ch_on.m_valid; // validフラグは、引数二重化
                // This flip runs on every read, not only after a change. Two reads in a row return
                // opposite force flags, and anything that reads this getter, XML serialisation
                // included, advances it.
                m_ret_skindetail1_gate_ch_on.m_fource = !m_ret_skindetail1_gate_ch_on.m_fource; // forceフラグはトグル
                // Shared true and channel true gives true; either one false gives false. A channel
                // switched on reads as off while the shared gate is off. Its own stored value is
                // not lost and shows again once the shared gate becomes true.
                m_ret_skindetail1_gate_ch_on.m_value = this.CcuSkinGateOn.m_value && this.m_skindetail1_gate_ch_on.m_value; // value値は論理積で求める
                // The result field is rewritten on the next read. The only part that carries over
                // between reads is the force flag, which is flipped from its previous state.
                return m_ret_skindetail1_gate_ch_on;
            }
            // Only the raw channel state is stored here. The AND with CcuSkinGateOn happens in the
            // getter, so what is written here and what is read back can differ.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_skindetail1_gate_ch_on.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_skindetail1_gate_ch_on.m_value = value.m_value;	// valueも参照用に保存しておきます。
                // Unlike the plain setters further down, this setter does not touch a force flag.
                // For this property the flip happens in the getter, on the result field.
                NotifyChanged("Skindetail1GateChOn");
            }
        }

        /// <summary>
        /// Same combination as Skindetail1GateChOn, but it reads m_skindetail2_gate_ch_on and
        /// writes into its own result field m_ret_skindetail2_gate_ch_on.
        /// </summary>
        [XmlElement]
        public CnaBoolValue Skindetail2GateChOn
        {
            get
            {
                // Example: shared valid true and channel 2 valid true gives true. Turning the
                // shared gate invalid makes this false on the next read without any call to this
                // setter.
                m_ret_skindetail2_gate_ch_on.m_valid = this.CcuSkinGateOn.m_valid && this.m_skindetail2_gate_ch_on.m_valid; // validフラグは、引数二重化
                // Each read flips this flag, so reads triggered by the CcuSkinGateOn notification
                // also change it.
                m_ret_skindetail2_gate_ch_on.m_fource = !m_ret_skindetail2_gate_ch_on.m_fource; // forceフラグはトグル
                // Only the shared gate's value and channel 2's stored value take part; channels 1
                // and 3 have no effect on this result.
                m_ret_skindetail2_gate_ch_on.m_value = this.CcuSkinGateOn.m_value && this.m_skindetail2_gate_ch_on.m_value; // value値は論理積で求める
                return m_ret_skindetail2_gate_ch_on;
            }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // The stored field receives the incoming data as given. Invalid or false input is
                // kept here and only hidden by the AND in the getter.
                m_skindetail2_gate_ch_on.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_skindetail2_gate_ch_on.m_value = value.m_value;	// valueも参照用に保存しておきます。
                // The property name string must match the declared name exactly, or bound views
                // will not refresh. The same string also appears in the CcuSkinGateOn setter.
                NotifyChanged("Skindetail2GateChOn");
            }
        }

        /// <summary>
        /// Third channel of the same scheme, combining CcuSkinGateOn with m_skindetail3_gate_ch_on
        /// into m_ret_skindetail3_gate_ch_on.
        /// </summary>
        [XmlElement]
        public CnaBoolValue Skindetail3GateChOn
        {
            get
            {
                // If both sides are valid the result is valid; if either is invalid the result is
                // invalid, with no separate handling of the value.
                m_ret_skindetail3_gate_ch_on.m_valid = this.CcuSkinGateOn.m_valid && this.m_skindetail3_gate_ch_on.m_valid; // validフラグは、引数二重化
                m_ret_skindetail3_gate_ch_on.m_fource = !m_ret_skindetail3_gate_ch_on.m_fource; // forceフラグはトグル
                // Value is computed independently of validity. An invalid result can still carry
                // true when both inputs hold true.
                m_ret_skindetail3_gate_ch_on.m_value = this.CcuSkinGateOn.m_value && this.m_skindetail3_gate_ch_on.m_value; // value値は論理積で求める
                return m_ret_skindetail3_gate_ch_on;
            }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // Writing this channel does not notify the other two channels or CcuSkinGateOn;
                // only this name is announced.
                m_skindetail3_gate_ch_on.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_skindetail3_gate_ch_on.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Skindetail3GateChOn");
            }
        }

        // CCU・GateOn (←SkindetailGateOn)
        [XmlElement]
        public CnaBoolValue CcuSkinGateOn
        {
            // Returns the stored field directly. The three channel getters read its m_valid and
            // m_value on every evaluation, so it is their single shared input.
            get { return m_ccu_skin_gate_on; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // Copies fields into the existing object instead of keeping the incoming one, so
                // later changes to the caller's object do not reach the stored state.
                m_ccu_skin_gate_on.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                // The flip ignores the incoming object's own force flag. Starting from false, the
                // first assignment leaves true and the second leaves false again, even when the
                // data is identical.
                m_ccu_skin_gate_on.m_fource = !m_ccu_skin_gate_on.m_fource;	// forceフラグだけ更新しておきます。
                m_ccu_skin_gate_on.m_value = value.m_value;	// valueも参照用に保存しておきます。
                // The own name goes first, then each derived channel name, because their getters
                // depend on this field. Any new property that reads CcuSkinGateOn needs its name
                // added to this list, or bound views will show stale combined values.
                NotifyChanged("CcuSkinGateOn");
                NotifyChanged("Skindetail1GateChOn");
                NotifyChanged("Skindetail2GateChOn");
                NotifyChanged("Skindetail3GateChOn");
                // MatrixGateOn is announced on every assignment here as well, alongside the three
                // channel names.
                NotifyChanged("MatrixGateOn");
            }
        }

        // CCU・SkinDetail CH1 表示On/Off
        [XmlElement]
        public CnaBoolValue Skindetail1SkinDetailChOn
        {
            // Plain pass-through of the stored field. Unlike the gate channels, this flag is not
            // combined with any shared switch, not even with SkindetailSkinDetailOn.
            get { return m_skindetail1_skin_detail_ch_on; }
            // This setter announces only its own name. Assigning SkindetailSkinDetailOn does not
            // re-notify this property.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_skindetail1_skin_detail_ch_on.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                // Alternates on each assignment from whatever it held before. A listener comparing
                // force flags therefore sees a difference after every set, even an unchanged one.
                m_skindetail1_skin_detail_ch_on.m_fource = !m_skindetail1_skin_detail_ch_on.m_fource;	// forceフラグだけ更新しておきます。
                m_skindetail1_skin_detail_ch_on.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Skindetail1SkinDetailChOn");
            }
        }

        // CCU・SkinDetail CH2 表示On/Off
        [XmlElement]
        public CnaBoolValue Skindetail2SkinDetailChOn
        {
            // Reading does not flip anything; among the properties here, only the three gate
            // channel getters change state on read.
            get { return m_skindetail2_skin_detail_ch_on; }
            // Same pattern as channel 1: valid and value copied, force flipped, own name notified,
            // no dependence on other fields.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_skindetail2_skin_detail_ch_on.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_skindetail2_skin_detail_ch_on.m_fource = !m_skindetail2_skin_detail_ch_on.m_fource;	// forceフラグだけ更新しておきます。
                m_skindetail2_skin_detail_ch_on.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Skindetail2SkinDetailChOn");
            }
        }

        // CCU・SkinDetail CH3 表示On/Off
        [XmlElement]
        public CnaBoolValue Skindetail3SkinDetailChOn
        {
            // Channel 3 of the display flags, held independently of Skindetail3GateChOn; the two
            // share no field.
            get { return m_skindetail3_skin_detail_ch_on; }
            // Incoming data is stored without checks; a false m_valid is kept as is.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_skindetail3_skin_detail_ch_on.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_skindetail3_skin_detail_ch_on.m_fource = !m_skindetail3_skin_detail_ch_on.m_fource;	// forceフラグだけ更新しておきます。
                m_skindetail3_skin_detail_ch_on.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Skindetail3SkinDetailChOn");
            }
        }

        // CCU・SkinDetail 表示On/Off
        [XmlElement]
        public CnaBoolValue SkindetailSkinDetailOn
        {
            // Overall display flag, stored separately from the three channel flags. Nothing in the
            // shown getters combines it with them.
            get { return m_skindetail_skin_detail_on; }
            // Assigning this announces only SkindetailSkinDetailOn, so the channel display
            // properties are not refreshed by it.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_skindetail_skin_detail_on.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_skindetail_skin_detail_on.m_fource = !m_skindetail_skin_detail_on.m_fource;	// forceフラグだけ更新しておきます。
                m_skindetail_skin_detail_on.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("SkindetailSkinDetailOn");
            }
        }

        // CCU・Gamma Step値
        [XmlElement]
        public CnaByteValue GammaStep
        {
            // GammaStep uses CnaByteValue rather than the CnaShortValue of the gamma levels, so
            // its m_value follows that type's range.
            get { return m_gamma_step; }
            // As with every plain setter here, an assignment with identical data still flips the
            // force flag and fires a notification. Bindings see an update each time.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_gamma_step.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                // The flag is flipped here, not taken from the incoming object, so the sender
                // cannot choose its state.
                m_gamma_step.m_fource = !m_gamma_step.m_fource;	// forceフラグだけ更新しておきます。
                m_gamma_step.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("GammaStep");
            }
        }

        // CCU・Gamma R
        [XmlElement]
        public CnaShortValue GammaR
        {
            // Per-colour gamma level for R; stored and returned with no combination with
            // GammaMaster or GammaOn.
            get { return m_gamma_R; }
            // No range check: whatever the incoming m_value holds is stored as is and read back
            // unchanged.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_gamma_R.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_gamma_R.m_fource = !m_gamma_R.m_fource;	// forceフラグだけ更新しておきます。
                m_gamma_R.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("GammaR");
            }
        }

        // CCU・Gamma G
        [XmlElement]
        public CnaShortValue GammaG
        {
            // Same storage pattern as GammaR, for the G level.
            get { return m_gamma_G; }
            // Only the GammaG name is announced; no other property in this class reads m_gamma_G.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_gamma_G.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_gamma_G.m_fource = !m_gamma_G.m_fource;	// forceフラグだけ更新しておきます。
                m_gamma_G.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("GammaG");
            }
        }

        // CCU・Gamma B
        [XmlElement]
        public CnaShortValue GammaB
        {
            // Same storage pattern as GammaR, for the B level.
            get { return m_gamma_B; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // Valid is copied per property, so R, G and B can each be valid or invalid
                // independently.
                m_gamma_B.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_gamma_B.m_fource = !m_gamma_B.m_fource;	// forceフラグだけ更新しておきます。
                m_gamma_B.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("GammaB");
            }
        }

        // CCU・GammaMaster
        [XmlElement]
        public CnaShortValue GammaMaster
        {
            // The master level is independent of the per-colour levels. Setting it neither changes
            // nor re-notifies GammaR, GammaG or GammaB.
            get { return m_gamma_master; }
            // Copies valid and value, flips the stored force flag, and announces GammaMaster only.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_gamma_master.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_gamma_master.m_fource = !m_gamma_master.m_fource;	// forceフラグだけ更新しておきます。
                m_gamma_master.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("GammaMaster");
            }
        }

        // CCU・GammaOn
        [XmlElement]
        public CnaBoolValue GammaOn
        {
            // The on/off flag is not consulted by the gamma level getters; they return their
            // stored values whether this holds true or false.
            get { return m_gamma_on; }
            // Turning this off keeps all gamma level values stored unchanged.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_gamma_on.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_gamma_on.m_fource = !m_gamma_on.m_fource;	// forceフラグだけ更新しておきます。
                m_gamma_on.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("GammaOn");
            }
        }

        // CCU・BlackGamma R
        [XmlElement]
        public CnaShortValue BlackgammaR
        {
            // Black gamma R level, kept in its own field and unrelated to GammaR.
            get { return m_blackgamma_R; }
            // Same setter sequence as the gamma levels: valid, force flip, value, then
            // notification.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_blackgamma_R.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_blackgamma_R.m_fource = !m_blackgamma_R.m_fource;	// forceフラグだけ更新しておきます。
                m_blackgamma_R.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("BlackgammaR");
            }
        }

        // CCU・BlackGamma G
        [XmlElement]
        public CnaShortValue BlackgammaG
        {
            // Black gamma G level, returned exactly as last stored.
            get { return m_blackgamma_G; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // A false incoming m_valid is stored as given; it does not clear or alter m_value.
                m_blackgamma_G.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_blackgamma_G.m_fource = !m_blackgamma_G.m_fource;	// forceフラグだけ更新しておきます。
                m_blackgamma_G.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("BlackgammaG");
            }
        }

        // CCU・BlackGamma B
        [XmlElement]
        public CnaShortValue BlackgammaB
        {
            // Black gamma B level, returned exactly as last stored.
            get { return m_blackgamma_B; }
            // Only BlackgammaB is announced, so views bound to the master or range values are not
            // refreshed by this.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_blackgamma_B.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_blackgamma_B.m_fource = !m_blackgamma_B.m_fource;	// forceフラグだけ更新しておきます。
                m_blackgamma_B.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("BlackgammaB");
            }
        }

        // CCU・BlackGamma Master
        [XmlElement]
        public CnaShortValue BlackgammaMaster
        {
            // Black gamma master level, independent of the per-colour black gamma fields.
            get { return m_blackgamma_master; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // The order valid, force, value matches every other plain setter. Keeping it
                // uniform means listeners see all three fields updated before the notification
                // fires.
                m_blackgamma_master.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_blackgamma_master.m_fource = !m_blackgamma_master.m_fource;	// forceフラグだけ更新しておきます。
                m_blackgamma_master.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("BlackgammaMaster");
            }
        }

        // CCU・BlackGammaOn
        [XmlElement]
        public CnaBoolValue BlackgammaOn
        {
            // The black gamma on flag gates nothing in this class; the level getters ignore it.
            get { return m_blackgamma_on; }
            // The stored flag keeps what was last assigned; assigning false leaves the black gamma
            // levels untouched.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_blackgamma_on.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_blackgamma_on.m_fource = !m_blackgamma_on.m_fource;	// forceフラグだけ更新しておきます。
                m_blackgamma_on.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("BlackgammaOn");
            }
        }

        // CCU・BlackGamma Range
        [XmlElement]
        public CnaByteValue BlackgammaRgbRange
        {
            // Uses CnaByteValue like GammaStep and MatrixGatePhase, unlike the short-valued levels
            // around it.
            get { return m_blackgamma_rgb_range; }
            // Stored without range checks; the value reads back exactly as assigned.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_blackgamma_rgb_range.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_blackgamma_rgb_range.m_fource = !m_blackgamma_rgb_range.m_fource;	// forceフラグだけ更新しておきます。
                m_blackgamma_rgb_range.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("BlackgammaRgbRange");
            }
        }

        // CCU・KneeMax ON
        [XmlElement]
        public CnaBoolValue KneeMaxOn
        {
            // Stored separately from KneeOn; neither flag affects the other or the knee point and
            // slope getters.
            get { return m_knee_max_on; }
            // Assigning this announces only KneeMaxOn.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_knee_max_on.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_knee_max_on.m_fource = !m_knee_max_on.m_fource;	// forceフラグだけ更新しておきます。
                m_knee_max_on.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("KneeMaxOn");
            }
        }

        // CCU・Knee ON
        [XmlElement]
        public CnaBoolValue KneeOn
        {
            // The knee on flag is a plain stored value; knee point and slope getters return their
            // fields regardless of it.
            get { return m_knee_on; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // Valid is copied directly, so a disabled or unknown state from the sender stays
                // visible to readers.
                m_knee_on.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_knee_on.m_fource = !m_knee_on.m_fource;	// forceフラグだけ更新しておきます。
                m_knee_on.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("KneeOn");
            }
        }

        // CCU・Knee R
        [XmlElement]
        public CnaShortValue KneepointR
        {
            // Knee point R, returned as last stored. The field name uses an uppercase suffix, as
            // do the other per-colour fields.
            get { return m_kneepoint_R; }
            // Same copy, flip and notify sequence as the other plain setters.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_kneepoint_R.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_kneepoint_R.m_fource = !m_kneepoint_R.m_fource;	// forceフラグだけ更新しておきます。
                m_kneepoint_R.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("KneepointR");
            }
        }

        // CCU・Knee G
        [XmlElement]
        public CnaShortValue KneepointG
        {
            // Knee point G, stored independently of the R, B and master entries.
            get { return m_kneepoint_G; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // A setter call replaces valid and value together; partial updates of only one
                // field are not possible through this property.
                m_kneepoint_G.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_kneepoint_G.m_fource = !m_kneepoint_G.m_fource;	// forceフラグだけ更新しておきます。
                m_kneepoint_G.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("KneepointG");
            }
        }

        // CCU・Knee B
        [XmlElement]
        public CnaShortValue KneepointB
        {
            // Knee point B, stored independently of the other knee point entries.
            get { return m_kneepoint_B; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // No setter here checks the incoming object before reading its fields.
                m_kneepoint_B.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_kneepoint_B.m_fource = !m_kneepoint_B.m_fource;	// forceフラグだけ更新しておきます。
                m_kneepoint_B.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("KneepointB");
            }
        }

        // CCU・Knee Master
        [XmlElement]
        public CnaShortValue KneepointMaster
        {
            // Knee point master, with field m_kneepoint_Master. Setting it does not update or
            // re-notify the per-colour knee points.
            get { return m_kneepoint_Master; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // Copies valid, flips force, copies value, then announces KneepointMaster only.
                m_kneepoint_Master.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_kneepoint_Master.m_fource = !m_kneepoint_Master.m_fource;	// forceフラグだけ更新しておきます。
                m_kneepoint_Master.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("KneepointMaster");
            }
        }

        // CCU・Knee Slope R
        [XmlElement]
        public CnaShortValue KneeslopeR
        {
            // Knee slope R, separate from the knee point entries with the same colour.
            get { return m_kneeslope_R; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // The incoming force flag is never read; only the stored one is flipped below.
                m_kneeslope_R.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_kneeslope_R.m_fource = !m_kneeslope_R.m_fource;	// forceフラグだけ更新しておきます。
                m_kneeslope_R.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("KneeslopeR");
            }
        }

        // CCU・Knee Slope G
        [XmlElement]
        public CnaShortValue KneeslopeG
        {
            // Knee slope G, returned exactly as last stored.
            get { return m_kneeslope_G; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // Same setter sequence as KneeslopeR; only the field and notified name differ.
                m_kneeslope_G.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_kneeslope_G.m_fource = !m_kneeslope_G.m_fource;	// forceフラグだけ更新しておきます。
                m_kneeslope_G.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("KneeslopeG");
            }
        }

        // CCU・Knee Slope B
        [XmlElement]
        public CnaShortValue KneeslopeB
        {
            // Knee slope B, returned exactly as last stored.
            get { return m_kneeslope_B; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // Assigning the same data twice still produces two notifications and leaves the
                // force flag where it began.
                m_kneeslope_B.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_kneeslope_B.m_fource = !m_kneeslope_B.m_fource;	// forceフラグだけ更新しておきます。
                m_kneeslope_B.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("KneeslopeB");
            }
        }

        // CCU・Knee Slope Master
        [XmlElement]
        public CnaShortValue KneeslopeMaster
        {
            // Knee slope master, with no link to the per-colour slopes in this class.
            get { return m_kneeslope_Master; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // Only KneeslopeMaster is announced, so the R, G and B slope bindings are not
                // refreshed by this assignment.
                m_kneeslope_Master.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_kneeslope_Master.m_fource = !m_kneeslope_Master.m_fource;	// forceフラグだけ更新しておきます。
                m_kneeslope_Master.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("KneeslopeMaster");
            }
        }

        // CCU・AutoKneeOn
        [XmlElement]
        public CnaBoolValue AutoKneeOn
        {
            // The auto knee on flag does not change what the manual knee getters return.
            get { return m_autoknee_on; }
            // Stored and announced like every plain setter, with the force flag flipped on each
            // call.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_autoknee_on.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_autoknee_on.m_fource = !m_autoknee_on.m_fource;	// forceフラグだけ更新しておきます。
                m_autoknee_on.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("AutoKneeOn");
            }
        }

        // CCU・AutoKneePointLimit
        [XmlElement]
        public CnaShortValue AutoKneePointLimit
        {
            // Point limit for auto knee, stored as a short value with no check against the manual
            // knee points.
            get { return m_autoknee_point_limit; }
            // Assignments are taken as given; no ordering between this limit and other knee values
            // is enforced.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_autoknee_point_limit.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_autoknee_point_limit.m_fource = !m_autoknee_point_limit.m_fource;	// forceフラグだけ更新しておきます。
                m_autoknee_point_limit.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("AutoKneePointLimit");
            }
        }

        // CCU・AutoKneeAdaptiveOn
        [XmlElement]
        public CnaBoolValue AutoKneeAdaptiveOn
        {
            // Adaptive flag for auto knee, stored independently of AutoKneeOn.
            get { return m_autoknee_adaptive_on; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // A false AutoKneeOn does not stop this from being stored or announced.
                m_autoknee_adaptive_on.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_autoknee_adaptive_on.m_fource = !m_autoknee_adaptive_on.m_fource;	// forceフラグだけ更新しておきます。
                m_autoknee_adaptive_on.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("AutoKneeAdaptiveOn");
            }
        }

        // CCU・AutoKneeSlope
        [XmlElement]
        public CnaShortValue AutoKneeSlope
        {
            // Auto knee slope, stored separately from the manual knee slope fields.
            get { return m_autoknee_slope; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // Copies valid, flips force, copies value, then announces AutoKneeSlope only.
                m_autoknee_slope.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_autoknee_slope.m_fource = !m_autoknee_slope.m_fource;	// forceフラグだけ更新しておきます。
                m_autoknee_slope.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("AutoKneeSlope");
            }
        }

        // CCU・KneeSatOn
        [XmlElement]
        public CnaBoolValue KneeSatOn
        {
            // On/off flag stored separately from the KneeSat level; neither getter consults the
            // other.
            get { return m_kneesat_on; }
            // Assigning false here leaves the stored KneeSat level unchanged.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_kneesat_on.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_kneesat_on.m_fource = !m_kneesat_on.m_fource;	// forceフラグだけ更新しておきます。
                m_kneesat_on.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("KneeSatOn");
            }
        }

        // CCU・KneeSat
        [XmlElement]
        public CnaShortValue KneeSat
        {
            // Knee saturation level, returned as last stored whatever KneeSatOn holds.
            get { return m_kneesat; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // No range check: the incoming value is kept as is.
                m_kneesat.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_kneesat.m_fource = !m_kneesat.m_fource;	// forceフラグだけ更新しておきます。
                m_kneesat.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("KneeSat");
            }
        }

        // CCU・Matrix RG
        [XmlElement]
        public CnaShortValue MatrixRG
        {
            // One of six cross-colour matrix entries (RG, GB, BR, RB, GR, BG), each held in its
            // own field with no link between them.
            get { return m_matrix_RG; }
            // Setting one entry does not re-notify the others, so a view bound to several entries
            // refreshes each one separately.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix_RG.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix_RG.m_fource = !m_matrix_RG.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix_RG.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("MatrixRG");
            }
        }

        // CCU・Matrix GB
        [XmlElement]
        public CnaShortValue MatrixGB
        {
            // Matrix GB entry, returned exactly as last stored.
            get { return m_matrix_GB; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // Same setter sequence as MatrixRG; only field and name differ.
                m_matrix_GB.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix_GB.m_fource = !m_matrix_GB.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix_GB.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("MatrixGB");
            }
        }

        // CCU・Matrix BR
        [XmlElement]
        public CnaShortValue MatrixBR
        {
            // Matrix BR entry, returned exactly as last stored.
            get { return m_matrix_BR; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // A false incoming m_valid is stored without altering m_value.
                m_matrix_BR.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix_BR.m_fource = !m_matrix_BR.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix_BR.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("MatrixBR");
            }
        }

        // CCU・Matrix RB
        [XmlElement]
        public CnaShortValue MatrixRB
        {
            // Matrix RB entry; independent of the mirrored BR entry above.
            get { return m_matrix_RB; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // Copies valid and value and flips force, as in every plain setter.
                m_matrix_RB.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix_RB.m_fource = !m_matrix_RB.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix_RB.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("MatrixRB");
            }
        }

        // CCU・Matrix GR
        [XmlElement]
        public CnaShortValue MatrixGR
        {
            // Matrix GR entry; independent of the mirrored RG entry.
            get { return m_matrix_GR; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // Only MatrixGR is announced after this assignment.
                m_matrix_GR.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix_GR.m_fource = !m_matrix_GR.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix_GR.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("MatrixGR");
            }
        }

        // CCU・Matrix BG
        [XmlElement]
        public CnaShortValue MatrixBG
        {
            // Matrix BG entry; independent of the mirrored GB entry.
            get { return m_matrix_BG; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // Identical data still triggers a force flip and a notification.
                m_matrix_BG.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix_BG.m_fource = !m_matrix_BG.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix_BG.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("MatrixBG");
            }
        }

        // CCU・Matrix Gate Phase
        [XmlElement]
        public CnaByteValue MatrixGatePhase
        {
            // Gate phase is a CnaByteValue, unlike the short-valued matrix entries around it.
            get { return m_matrix_gate_phase; }
            // This setter does not notify MatrixGateOn, even though CcuSkinGateOn does.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix_gate_phase.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix_gate_phase.m_fource = !m_matrix_gate_phase.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix_gate_phase.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("MatrixGatePhase");
            }
        }

        // CCU・Matrix1 Hue
        [XmlElement]
        public CnaShortValue Matrix1Hue
        {
            // First of the numbered hue entries. Each index has its own field and its own notified
            // name, and none is derived from another.
            get { return m_matrix1_hue; }
            // Stored as given; a hue value is not wrapped or limited here.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix1_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix1_hue.m_fource = !m_matrix1_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix1_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix1Hue");
            }
        }

        // CCU・Matrix2 Hue
        [XmlElement]
        public CnaShortValue Matrix2Hue
        {
            // Hue entry 2, returned exactly as last stored.
            get { return m_matrix2_hue; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // The same copy, flip and notify sequence is repeated for every numbered hue
                // entry.
                m_matrix2_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix2_hue.m_fource = !m_matrix2_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix2_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix2Hue");
            }
        }

        // CCU・Matrix3 Hue
        [XmlElement]
        public CnaShortValue Matrix3Hue
        {
            // Hue entry 3, stored independently of its matching saturation entry.
            get { return m_matrix3_hue; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix3_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix3_hue.m_fource = !m_matrix3_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix3_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix3Hue");
            }
        }

        // CCU・Matrix4 Hue
        [XmlElement]
        public CnaShortValue Matrix4Hue
        {
            // Hue entry 4, returned exactly as last stored.
            get { return m_matrix4_hue; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix4_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix4_hue.m_fource = !m_matrix4_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix4_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix4Hue");
            }
        }

        // CCU・Matrix5 Hue
        [XmlElement]
        public CnaShortValue Matrix5Hue
        {
            // Hue entry 5; setting it leaves every other hue entry untouched.
            get { return m_matrix5_hue; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix5_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix5_hue.m_fource = !m_matrix5_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix5_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix5Hue");
            }
        }

        // CCU・Matrix6 Hue
        [XmlElement]
        public CnaShortValue Matrix6Hue
        {
            // Hue entry 6, returned exactly as last stored.
            get { return m_matrix6_hue; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix6_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix6_hue.m_fource = !m_matrix6_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix6_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix6Hue");
            }
        }

        // CCU・Matrix7 Hue
        [XmlElement]
        public CnaShortValue Matrix7Hue
        {
            // Hue entry 7, returned exactly as last stored.
            get { return m_matrix7_hue; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix7_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix7_hue.m_fource = !m_matrix7_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix7_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix7Hue");
            }
        }

        // CCU・Matrix8 Hue
        [XmlElement]
        public CnaShortValue Matrix8Hue
        {
            // Hue entry 8, returned exactly as last stored.
            get { return m_matrix8_hue; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix8_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix8_hue.m_fource = !m_matrix8_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix8_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix8Hue");
            }
        }

        // CCU・Matrix9 Hue
        [XmlElement]
        public CnaShortValue Matrix9Hue
        {
            // Hue entry 9, returned exactly as last stored.
            get { return m_matrix9_hue; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix9_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix9_hue.m_fource = !m_matrix9_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix9_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix9Hue");
            }
        }

        // CCU・Matrix10 Hue
        [XmlElement]
        public CnaShortValue Matrix10Hue
        {
            // Hue entry 10. The notified string must keep the number as written, "Matrix10Hue", to
            // match the property.
            get { return m_matrix10_hue; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix10_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix10_hue.m_fource = !m_matrix10_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix10_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix10Hue");
            }
        }

        // CCU・Matrix11 Hue
        [XmlElement]
        public CnaShortValue Matrix11Hue
        {
            // Hue entry 11, returned exactly as last stored.
            get { return m_matrix11_hue; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix11_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix11_hue.m_fource = !m_matrix11_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix11_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix11Hue");
            }
        }

        // CCU・Matrix12 Hue
        [XmlElement]
        public CnaShortValue Matrix12Hue
        {
            // Hue entry 12, returned exactly as last stored.
            get { return m_matrix12_hue; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix12_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix12_hue.m_fource = !m_matrix12_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix12_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix12Hue");
            }
        }

        // CCU・Matrix13 Hue
        [XmlElement]
        public CnaShortValue Matrix13Hue
        {
            // Hue entry 13, returned exactly as last stored.
            get { return m_matrix13_hue; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix13_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix13_hue.m_fource = !m_matrix13_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix13_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix13Hue");
            }
        }

        // CCU・Matrix14 Hue
        [XmlElement]
        public CnaShortValue Matrix14Hue
        {
            // Hue entry 14, returned exactly as last stored.
            get { return m_matrix14_hue; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix14_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix14_hue.m_fource = !m_matrix14_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix14_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix14Hue");
            }
        }

        // CCU・Matrix15 Hue
        [XmlElement]
        public CnaShortValue Matrix15Hue
        {
            // Hue entry 15, returned exactly as last stored.
            get { return m_matrix15_hue; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix15_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix15_hue.m_fource = !m_matrix15_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix15_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix15Hue");
            }
        }

        // CCU・Matrix16 Hue
        [XmlElement]
        public CnaShortValue Matrix16Hue
        {
            // Hue entry 16, the last hue index declared here.
            get { return m_matrix16_hue; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix16_hue.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix16_hue.m_fource = !m_matrix16_hue.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix16_hue.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix16Hue");
            }
        }

        // CCU・Matrix1 Saturation
        [XmlElement]
        public CnaShortValue Matrix1Saturation
        {
            // First of the numbered saturation entries. Each pairs by index with a hue entry in
            // name only; no code here links the two.
            get { return m_matrix1_saturation; }
            // Stored as given, with no range check and no effect on the matching hue entry.
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix1_saturation.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix1_saturation.m_fource = !m_matrix1_saturation.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix1_saturation.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix1Saturation");
            }
        }

        // CCU・Matrix2 Saturation
        [XmlElement]
        public CnaShortValue Matrix2Saturation
        {
            // Saturation entry 2, returned exactly as last stored.
            get { return m_matrix2_saturation; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix2_saturation.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix2_saturation.m_fource = !m_matrix2_saturation.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix2_saturation.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix2Saturation");
            }
        }

        // CCU・Matrix3 Saturation
        [XmlElement]
        public CnaShortValue Matrix3Saturation
        {
            // Saturation entry 3, returned exactly as last stored.
            get { return m_matrix3_saturation; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix3_saturation.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix3_saturation.m_fource = !m_matrix3_saturation.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix3_saturation.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix3Saturation");
            }
        }

        // CCU・Matrix4 Saturation
        [XmlElement]
        public CnaShortValue Matrix4Saturation
        {
            // Saturation entry 4, returned exactly as last stored.
            get { return m_matrix4_saturation; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix4_saturation.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix4_saturation.m_fource = !m_matrix4_saturation.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix4_saturation.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix4Saturation");
            }
        }

        // CCU・Matrix5 Saturation
        [XmlElement]
        public CnaShortValue Matrix5Saturation
        {
            // Saturation entry 5, returned exactly as last stored.
            get { return m_matrix5_saturation; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix5_saturation.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix5_saturation.m_fource = !m_matrix5_saturation.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix5_saturation.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix5Saturation");
            }
        }

        // CCU・Matrix6 Saturation
        [XmlElement]
        public CnaShortValue Matrix6Saturation
        {
            // Saturation entry 6, returned exactly as last stored.
            get { return m_matrix6_saturation; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix6_saturation.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix6_saturation.m_fource = !m_matrix6_saturation.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix6_saturation.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix6Saturation");
            }
        }

        // CCU・Matrix7 Saturation
        [XmlElement]
        public CnaShortValue Matrix7Saturation
        {
            // Saturation entry 7, returned exactly as last stored.
            get { return m_matrix7_saturation; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix7_saturation.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix7_saturation.m_fource = !m_matrix7_saturation.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix7_saturation.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix7Saturation");
            }
        }

        // CCU・Matrix8 Saturation
        [XmlElement]
        public CnaShortValue Matrix8Saturation
        {
            // Saturation entry 8, returned exactly as last stored.
            get { return m_matrix8_saturation; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix8_saturation.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix8_saturation.m_fource = !m_matrix8_saturation.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix8_saturation.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix8Saturation");
            }
        }

        // CCU・Matrix9 Saturation
        [XmlElement]
        public CnaShortValue Matrix9Saturation
        {
            // Saturation entry 9, returned exactly as last stored.
            get { return m_matrix9_saturation; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix9_saturation.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix9_saturation.m_fource = !m_matrix9_saturation.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix9_saturation.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix9Saturation");
            }
        }

        // CCU・Matrix10 Saturation
        [XmlElement]
        public CnaShortValue Matrix10Saturation
        {
            // Saturation entry 10, returned exactly as last stored.
            get { return m_matrix10_saturation; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix10_saturation.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix10_saturation.m_fource = !m_matrix10_saturation.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix10_saturation.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix10Saturation");
            }
        }

        // CCU・Matrix11 Saturation
        [XmlElement]
        public CnaShortValue Matrix11Saturation
        {
            // Saturation entry 11, returned exactly as last stored.
            get { return m_matrix11_saturation; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix11_saturation.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix11_saturation.m_fource = !m_matrix11_saturation.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix11_saturation.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix11Saturation");
            }
        }

        // CCU・Matrix12 Saturation
        [XmlElement]
        public CnaShortValue Matrix12Saturation
        {
            // Saturation entry 12, returned exactly as last stored.
            get { return m_matrix12_saturation; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix12_saturation.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix12_saturation.m_fource = !m_matrix12_saturation.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix12_saturation.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix12Saturation");
            }
        }

        // CCU・Matrix13 Saturation
        [XmlElement]
        public CnaShortValue Matrix13Saturation
        {
            // Saturation entry 13, returned exactly as last stored.
            get { return m_matrix13_saturation; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix13_saturation.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix13_saturation.m_fource = !m_matrix13_saturation.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix13_saturation.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix13Saturation");
            }
        }

        // CCU・Matrix14 Saturation
        [XmlElement]
        public CnaShortValue Matrix14Saturation
        {
            // Saturation entry 14, returned exactly as last stored.
            get { return m_matrix14_saturation; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                m_matrix14_saturation.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix14_saturation.m_fource = !m_matrix14_saturation.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix14_saturation.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix14Saturation");
            }
        }

        // CCU・Matrix15 Saturation
        [XmlElement]
        public CnaShortValue Matrix15Saturation
        {
            // Saturation entry 15, the last saturation index declared here.
            get { return m_matrix15_saturation; }
            set
            {	// シミュレータ参照用のみなので、setは自クラスで参照しない繋ぎ込み不要
                // As in every plain setter, valid is copied and the stored force flag is flipped
                // before the value is written and the name is announced.
                m_matrix15_saturation.m_valid = value.m_valid;	// validフラグだけ保存しておきます。
                m_matrix15_saturation.m_fource = !m_matrix15_saturation.m_fource;	// forceフラグだけ更新しておきます。
                m_matrix15_saturation.m_value = value.m_value;	// valueも参照用に保存しておきます。
                NotifyChanged("Matrix15Saturation");
            }
        }

    }
}
