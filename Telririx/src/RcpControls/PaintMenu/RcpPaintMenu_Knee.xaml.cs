/*
 * Shows and sends the knee point and knee slope settings (R, G, B and master) for one camera.
 * Initialize(cam_no) rebuilds the bindings of all eight analog items against
 * app.Cna.CnaValueArray[cam_no]. Each item's text follows one camera property through
 * ShortToNormalPaintDataConverter. Its Enable state comes from a MultiBinding of shared status
 * values plus that same property, which AddBindingCollection assembles and
 * EnableMultiValueConverter reduces. The send helpers and ClearPanel issue commands through
 * app.Cna for app.Cna.AllOn with a CommandModifier, and ClearPanel pauses between commands.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;
using Telririx.RcpCommon.RcpInterface;
using Telririx.PcRcp;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpControls.RcpWindows;
using Telririx.RcpControls.Items;

namespace Telririx.RcpControls.PaintMenu
{
	public partial class RcpPaintMenu_Knee : UserControl, PaintMenu_CommandPanelIF
	{
		/// <summary>
		/// Every binding source and every command in this panel goes through app.Cna. The cast
		/// throws InvalidCastException if the running application is not an App.
		/// </summary>
		App app = (App)Application.Current;
		/// <summary>
		/// -1 means no camera has been assigned yet. Initialize only overwrites it with a
		/// non-negative number, and AddBindingCollection adds nothing while it is negative. Once
		/// set, it is the index into app.Cna.CnaValueArray.
		/// </summary>
		int m_panelcameraNo = -1;
		
		/// <summary>
		/// The eight commands are ordered as the level commands R, G, B, M, then the slope commands
		/// R, G, B, M. ScanCommands returns this same array instance, so a caller that writes into
		/// it changes the panel's list.
		/// </summary>
		private CommandId[] m_scan_commands =
				{
					CommandId.CONTROL_KNEEPOINT_R_LEVEL_SCAN,
					CommandId.CONTROL_KNEEPOINT_G_LEVEL_SCAN,
					CommandId.CONTROL_KNEEPOINT_B_LEVEL_SCAN,
					CommandId.CONTROL_KNEEPOINT_M_LEVEL_SCAN,
					CommandId.CONTROL_KNEEPOINT_R_SLOPE_SCAN,
					CommandId.CONTROL_KNEEPOINT_G_SLOPE_SCAN,
					CommandId.CONTROL_KNEEPOINT_B_SLOPE_SCAN,
					CommandId.CONTROL_KNEEPOINT_M_SLOPE_SCAN,
				};

		/// <summary>
		/// InitializeComponent creates the XAML-declared algKnee* items that Initialize binds. No
		/// bindings exist until Initialize is called with a camera number of 0 or more.
		/// </summary>
		public RcpPaintMenu_Knee()
		{
			InitializeComponent();
		}


		#region PaintMenu_CommandPanelIF メンバ

		/// <summary>
		/// This is a fixed caption. It does not depend on the camera number.
		/// </summary>
		public string PanelName
		{
			get { return "Knee"; }
		}

		/// <summary>
		/// This is a constant id. It does not change with the camera assigned by Initialize.
		/// </summary>
		public CommandPanelId PanelId
		{
			get { return CommandPanelId.PI_KNEE; }
		}

		/// <summary>
		/// Callers get the field itself, not a copy.
		/// </summary>
		public CommandId[] ScanCommands
		{
			get { return m_scan_commands; }
		}

		#endregion


		/// <summary>
		/// A negative cam_no returns at once and leaves the previous camera number and bindings as
		/// they were. Otherwise, each of the eight items has its old Text and Enable bindings
		/// removed and then new ones created for the new camera. For example, Initialize(2)
		/// followed by Initialize(5) leaves every item bound only to CnaValueArray[5].
		/// </summary>
		public void Initialize(int cam_no)
		{
			if (cam_no >= 0)
			{
				// This must be stored before any binding is built, because both the Source lookups
				// below and AddBindingCollection index CnaValueArray with it.
				m_panelcameraNo = cam_no;

				#region (情報ラベル更新処理) バインド解除
				//------------------------------------------------
				// バインド解除
				//------------------------------------------------
				//KneePointR
				if (BindingOperations.IsDataBound(algKneePointR.TextBoxControl,
					 TextBox.TextProperty))
				{
					// The IsDataBound check limits ClearBinding to properties that already carry a
					// binding. On the first call none do, so nothing is cleared.
					BindingOperations.ClearBinding(algKneePointR.TextBoxControl,
						TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(algKneePointR,
					 RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(algKneePointR,
						RcpAnalogItemControl.EnableProperty);
				}
				//KneePointG
				if (BindingOperations.IsDataBound(algKneePointG.TextBoxControl,
					 TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(algKneePointG.TextBoxControl,
						TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(algKneePointG,
					 RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(algKneePointG,
						RcpAnalogItemControl.EnableProperty);
				}
				//KneePointB
				if (BindingOperations.IsDataBound(algKneePointB.TextBoxControl,
					 TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(algKneePointB.TextBoxControl,
						TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(algKneePointB,
					 RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(algKneePointB,
						RcpAnalogItemControl.EnableProperty);
				}

				//KneePointM
				if (BindingOperations.IsDataBound(algKneePointM.TextBoxControl,
					 TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(algKneePointM.TextBoxControl,
						TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(algKneePointM,
					 RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(algKneePointM,
						RcpAnalogItemControl.EnableProperty);
				}
				//KneeSlopeR
				if (BindingOperations.IsDataBound(algKneeSlopeR.TextBoxControl,
					 TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(algKneeSlopeR.TextBoxControl,
						TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(algKneeSlopeR,
					 RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(algKneeSlopeR,
						RcpAnalogItemControl.EnableProperty);
				}
				//KneeSlopeG
				if (BindingOperations.IsDataBound(algKneeSlopeG.TextBoxControl,
					 TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(algKneeSlopeG.TextBoxControl,
						TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(algKneeSlopeG,
					 RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(algKneeSlopeG,
						RcpAnalogItemControl.EnableProperty);
				}
				//KneeSlopeB
				if (BindingOperations.IsDataBound(algKneeSlopeB.TextBoxControl,
					 TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(algKneeSlopeB.TextBoxControl,
						TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(algKneeSlopeB,
					 RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(algKneeSlopeB,
						RcpAnalogItemControl.EnableProperty);
				}
				//KneeSlopeM
				if (BindingOperations.IsDataBound(algKneeSlopeM.TextBoxControl,
					 TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(algKneeSlopeM.TextBoxControl,
						TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(algKneeSlopeM,
					 RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(algKneeSlopeM,
						RcpAnalogItemControl.EnableProperty);
				}

				//------------------------------------------------
				// バインディング作成
				//------------------------------------------------
				//KneePointR
				Binding algKneePointR_Binding1 = new Binding("KneepointR");
				// The Source is the selected camera's value object, looked up once at this point.
				// A later change of camera number needs another Initialize call to take effect.
				algKneePointR_Binding1.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				// Because the binding is OneWay, typing in the text box never writes back to the
				// camera value object.
				algKneePointR_Binding1.Mode = BindingMode.OneWay;
				// The converter turns the stored short into the text shown in the box.
				algKneePointR_Binding1.Converter = new ShortToNormalPaintDataConverter();
				BindingOperations.SetBinding(algKneePointR.TextBoxControl,
					TextBox.TextProperty, algKneePointR_Binding1);

				// The values reach EnableMultiValueConverter in the order they were added. That
				// order is CameraNo, Connect, CameraPower, ReservePanelActive, Parallel,
				// ReserveIrisMbActive, and then KneepointR. Reordering the adds in
				// AddBindingCollection changes what the converter receives at each index.
				MultiBinding algKneepointR_Binding2 = new MultiBinding();
				Collection<BindingBase> bindings11 = algKneepointR_Binding2.Bindings;
				// The same property name as the text binding is passed, so the item's own value
				// also takes part in deciding Enable.
				AddBindingCollection(bindings11, "KneepointR");
				algKneepointR_Binding2.Converter = new EnableMultiValueConverter();
				algKneepointR_Binding2.Mode = BindingMode.OneWay;
				BindingOperations.SetBinding(algKneePointR,
					RcpAnalogItemControl.EnableProperty, algKneepointR_Binding2);

				//KneePointG
				Binding algKneePointG_Binding1 = new Binding("KneepointG");
				algKneePointG_Binding1.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				algKneePointG_Binding1.Mode = BindingMode.OneWay;
				algKneePointG_Binding1.Converter = new ShortToNormalPaintDataConverter();
				BindingOperations.SetBinding(algKneePointG.TextBoxControl,
					TextBox.TextProperty, algKneePointG_Binding1);

				MultiBinding algKneepointG_Binding2 = new MultiBinding();
				Collection<BindingBase> bindings21 = algKneepointG_Binding2.Bindings;
				// This follows the same pattern as R, with KneepointG as the seventh value.
				AddBindingCollection(bindings21, "KneepointG");
				algKneepointG_Binding2.Converter = new EnableMultiValueConverter();
				algKneepointG_Binding2.Mode = BindingMode.OneWay;
				BindingOperations.SetBinding(algKneePointG,
					RcpAnalogItemControl.EnableProperty, algKneepointG_Binding2);

				//KneePointB
				Binding algKneePointB_Binding1 = new Binding("KneepointB");
				algKneePointB_Binding1.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				algKneePointB_Binding1.Mode = BindingMode.OneWay;
				algKneePointB_Binding1.Converter = new ShortToNormalPaintDataConverter();
				BindingOperations.SetBinding(algKneePointB.TextBoxControl,
					TextBox.TextProperty, algKneePointB_Binding1);

				MultiBinding algKneepointB_Binding2 = new MultiBinding();
				Collection<BindingBase> bindings31 = algKneepointB_Binding2.Bindings;
				// This follows the same pattern as R, with KneepointB as the seventh value.
				AddBindingCollection(bindings31, "KneepointB");
				algKneepointB_Binding2.Converter = new EnableMultiValueConverter();
				algKneepointB_Binding2.Mode = BindingMode.OneWay;
				BindingOperations.SetBinding(algKneePointB,
					RcpAnalogItemControl.EnableProperty, algKneepointB_Binding2);

				//KneePointM
				Binding algKneePointM_Binding1 = new Binding("KneepointMaster");
				algKneePointM_Binding1.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				algKneePointM_Binding1.Mode = BindingMode.OneWay;
				algKneePointM_Binding1.Converter = new ShortToNormalPaintDataConverter();
				BindingOperations.SetBinding(algKneePointM.TextBoxControl,
					TextBox.TextProperty, algKneePointM_Binding1);

				MultiBinding algKneepointMaster_Binding2 = new MultiBinding();
				Collection<BindingBase> bindings41 = algKneepointMaster_Binding2.Bindings;
				// KneepointMaster is appended as the seventh value, matching the text binding
				// above.
				AddBindingCollection(bindings41, "KneepointMaster");
				algKneepointMaster_Binding2.Converter = new EnableMultiValueConverter();
				algKneepointMaster_Binding2.Mode = BindingMode.OneWay;
				BindingOperations.SetBinding(algKneePointM,
					RcpAnalogItemControl.EnableProperty, algKneepointMaster_Binding2);

				//KneeslopeR
				Binding algKneeSlopeR_Binding1 = new Binding("KneeslopeR");
				algKneeSlopeR_Binding1.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				algKneeSlopeR_Binding1.Mode = BindingMode.OneWay;
				algKneeSlopeR_Binding1.Converter = new ShortToNormalPaintDataConverter();
				BindingOperations.SetBinding(algKneeSlopeR.TextBoxControl,
					TextBox.TextProperty, algKneeSlopeR_Binding1);

				MultiBinding algKneeslopeR_Binding2 = new MultiBinding();
				Collection<BindingBase> bindings51 = algKneeslopeR_Binding2.Bindings;
				// Each slope item's Enable takes the same six status values, with its own slope
				// property last.
				AddBindingCollection(bindings51, "KneeslopeR");
				algKneeslopeR_Binding2.Converter = new EnableMultiValueConverter();
				algKneeslopeR_Binding2.Mode = BindingMode.OneWay;
				BindingOperations.SetBinding(algKneeSlopeR,
					RcpAnalogItemControl.EnableProperty, algKneeslopeR_Binding2);

				//KneeslopeG
				Binding algKneeSlopeG_Binding1 = new Binding("KneeslopeG");
				algKneeSlopeG_Binding1.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				algKneeSlopeG_Binding1.Mode = BindingMode.OneWay;
				algKneeSlopeG_Binding1.Converter = new ShortToNormalPaintDataConverter();
				BindingOperations.SetBinding(algKneeSlopeG.TextBoxControl,
					TextBox.TextProperty, algKneeSlopeG_Binding1);

				MultiBinding algKneeslopeG_Binding2 = new MultiBinding();
				Collection<BindingBase> bindings61 = algKneeslopeG_Binding2.Bindings;
				AddBindingCollection(bindings61, "KneeslopeG");
				algKneeslopeG_Binding2.Converter = new EnableMultiValueConverter();
				algKneeslopeG_Binding2.Mode = BindingMode.OneWay;
				BindingOperations.SetBinding(algKneeSlopeG,
					RcpAnalogItemControl.EnableProperty, algKneeslopeG_Binding2);

				//KneeslopeB
				Binding algKneeSlopeB_Binding1 = new Binding("KneeslopeB");
				algKneeSlopeB_Binding1.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				algKneeSlopeB_Binding1.Mode = BindingMode.OneWay;
				algKneeSlopeB_Binding1.Converter = new ShortToNormalPaintDataConverter();
				BindingOperations.SetBinding(algKneeSlopeB.TextBoxControl,
					TextBox.TextProperty, algKneeSlopeB_Binding1);

				MultiBinding algKneeslopeB_Binding2 = new MultiBinding();
				Collection<BindingBase> bindings71 = algKneeslopeB_Binding2.Bindings;
				AddBindingCollection(bindings71, "KneeslopeB");
				algKneeslopeB_Binding2.Converter = new EnableMultiValueConverter();
				algKneeslopeB_Binding2.Mode = BindingMode.OneWay;
				BindingOperations.SetBinding(algKneeSlopeB,
					RcpAnalogItemControl.EnableProperty, algKneeslopeB_Binding2);

				//KneeslopeM
				Binding algKneeSlopeM_Binding1 = new Binding("KneeslopeMaster");
				algKneeSlopeM_Binding1.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				algKneeSlopeM_Binding1.Mode = BindingMode.OneWay;
				algKneeSlopeM_Binding1.Converter = new ShortToNormalPaintDataConverter();
				BindingOperations.SetBinding(algKneeSlopeM.TextBoxControl,
					TextBox.TextProperty, algKneeSlopeM_Binding1);

				MultiBinding algKneeslopeMaster_Binding2 = new MultiBinding();
				Collection<BindingBase> bindings81 = algKneeslopeMaster_Binding2.Bindings;
				// KneeslopeMaster is the last value for this item, matching its text binding.
				AddBindingCollection(bindings81, "KneeslopeMaster");
				algKneeslopeMaster_Binding2.Converter = new EnableMultiValueConverter();
				algKneeslopeMaster_Binding2.Mode = BindingMode.OneWay;
				BindingOperations.SetBinding(algKneeSlopeM,
					RcpAnalogItemControl.EnableProperty, algKneeslopeMaster_Binding2);
				#endregion


			}
		}

		/// <summary>
		/// This appends six status bindings to the given collection and then the named property,
		/// when one is given. A null or empty propertyName yields six values instead of seven.
		/// While m_panelcameraNo is negative, nothing is appended and the MultiBinding stays empty.
		/// </summary>
		private void AddBindingCollection(Collection<BindingBase> bindings,
			string propertyName)
		{
			if (m_panelcameraNo >= 0)
			{
				//カメラNo
				Binding cameraNo_Binding = new Binding("CameraNo");
				// CameraNo is read from the shared app.Cna object. The remaining values are read
				// from the selected camera's entry in CnaValueArray.
				cameraNo_Binding.Source = app.Cna;
				cameraNo_Binding.Mode = BindingMode.OneWay;
				bindings.Add(cameraNo_Binding);

				//通信確立中判定
				Binding connect_Binding = new Binding("Connect");
				// Each of these bindings looks up CnaValueArray again with the current
				// m_panelcameraNo, which Initialize has already set.
				connect_Binding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				connect_Binding.Mode = BindingMode.OneWay;
				bindings.Add(connect_Binding);

				Binding cameraPower_Binding = new Binding("CameraPower");
				cameraPower_Binding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				cameraPower_Binding.Mode = BindingMode.OneWay;
				bindings.Add(cameraPower_Binding);

				//予約パネルが有効か否かを判定
				Binding reserve_Binding = new Binding("ReservePanelActive");
				reserve_Binding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				reserve_Binding.Mode = BindingMode.OneWay;
				bindings.Add(reserve_Binding);

				//パラレル動作中判定
				Binding parallel_Binding = new Binding("Parallel");
				parallel_Binding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				parallel_Binding.Mode = BindingMode.OneWay;
				bindings.Add(parallel_Binding);

				//RcpAppState.ReserveIrisMbStateが有効か否かを判定
				Binding reserveIrisMb_Binding = new Binding("ReserveIrisMbActive");
				reserveIrisMb_Binding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				reserveIrisMb_Binding.Mode = BindingMode.OneWay;
				bindings.Add(reserveIrisMb_Binding);

				//拡張属性
				if (!string.IsNullOrEmpty(propertyName))
				{
					//Enable制御
					Binding enable_Binding2 = new Binding(propertyName);
					enable_Binding2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
					enable_Binding2.Mode = BindingMode.OneWay;
					bindings.Add(enable_Binding2);
				}
			}
		}






		//-----------------------------------
		// KneepointR
		//-----------------------------------
		private void KneePointR_ChangeRel(short value)
		{
			// CM_REL sends value as a relative step from the current setting.
			app.Cna.SendKneepointRCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true);
		}

		/// <summary>
		/// The command is addressed through app.Cna.AllOn, not through m_panelcameraNo, so the
		/// target set is whatever app.Cna holds at the moment of sending.
		/// </summary>
		private void KneePointR_ChangeAbs(short value)
		{
			// CM_ABS sends value as the absolute setting.
			app.Cna.SendKneepointRCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
		}

		private void KneePointR_Clear()
		{
			// CM_CLEAR ignores any step, so 0 is passed as the value.
			app.Cna.SendKneepointRCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, (short)0, null, true);
		}

		//-----------------------------------
		// KneepointG
		//-----------------------------------
		private void KneePointG_ChangeRel(short value)
		{
			// This sends a relative knee point G change. The short value is passed through
			// unchanged.
			app.Cna.SendKneepointGCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true);
		}

		private void KneePointG_ChangeAbs(short value)
		{
			// This sends value as the absolute knee point G setting.
			app.Cna.SendKneepointGCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
		}

		private void KneePointG_Clear()
		{
			// This sends CM_CLEAR for knee point G with a value of 0.
			app.Cna.SendKneepointGCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, (short)0, null, true);
		}

		//-----------------------------------
		// KneepointB
		//-----------------------------------
		private void KneePointB_ChangeRel(short value)
		{
			// This sends a relative knee point B change. It uses the same arguments as the R and G
			// versions apart from the command.
			app.Cna.SendKneepointBCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true);
		}

		private void KneePointB_ChangeAbs(short value)
		{
			// This sends value as the absolute knee point B setting.
			app.Cna.SendKneepointBCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
		}

		private void KneePointB_Clear()
		{
			// This sends CM_CLEAR for knee point B with a value of 0.
			app.Cna.SendKneepointBCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, (short)0, null, true);
		}

		//-----------------------------------
		// KneepointMaster
		//-----------------------------------
		private void KneePointMaster_ChangeRel(short value)
		{
			// This sends a relative master knee point change through SendKneepointMasterCom.
			app.Cna.SendKneepointMasterCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true);
		}

		private void KneePointMaster_ChangeAbs(short value)
		{
			// This sends value as the absolute master knee point setting.
			app.Cna.SendKneepointMasterCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
		}

		private void KneePointMaster_Clear()
		{
			// This sends CM_CLEAR for the master knee point, and it is the fourth clear in
			// ClearPanel.
			app.Cna.SendKneepointMasterCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, (short)0, null, true);
		}

		//-----------------------------------
		// KneeslopeR
		//-----------------------------------
		private void KneeSlopeR_ChangeRel(short value)
		{
			// This sends a relative knee slope R change through SendKneeslopeRCom.
			app.Cna.SendKneeslopeRCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true);
		}

		private void KneeSlopeR_ChangeAbs(short value)
		{
			// This sends value as the absolute knee slope R setting.
			app.Cna.SendKneeslopeRCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
		}

		private void KneeSlopeR_Clear()
		{
			// This sends CM_CLEAR for knee slope R, and it is the fifth clear in ClearPanel.
			app.Cna.SendKneeslopeRCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, (short)0, null, true);
		}

		//-----------------------------------
		// KneeslopeG
		//-----------------------------------
		private void KneeSlopeG_ChangeRel(short value)
		{
			// This sends a relative knee slope G change.
			app.Cna.SendKneeslopeGCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true);
		}

		private void KneeSlopeG_ChangeAbs(short value)
		{
			// This sends value as the absolute knee slope G setting.
			app.Cna.SendKneeslopeGCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
		}

		private void KneeSlopeG_Clear()
		{
			// This sends CM_CLEAR for knee slope G with a value of 0.
			app.Cna.SendKneeslopeGCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, (short)0, null, true);
		}

		//-----------------------------------
		// KneeslopeB
		//-----------------------------------
		private void KneeSlopeB_ChangeRel(short value)
		{
			// This sends a relative knee slope B change.
			app.Cna.SendKneeslopeBCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true);
		}

		private void KneeSlopeB_ChangeAbs(short value)
		{
			// This sends value as the absolute knee slope B setting.
			app.Cna.SendKneeslopeBCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
		}

		private void KneeSlopeB_Clear()
		{
			// This sends CM_CLEAR for knee slope B with a value of 0.
			app.Cna.SendKneeslopeBCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, (short)0, null, true);
		}

		//-----------------------------------
		// KneeslopeMaster
		//-----------------------------------
		private void KneeSlopeMaster_ChangeRel(short value)
		{
			// This sends a relative master knee slope change through SendKneeslopeMasterCom.
			app.Cna.SendKneeslopeMasterCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true);
		}

		private void KneeSlopeMaster_ChangeAbs(short value)
		{
			// This sends value as the absolute master knee slope setting.
			app.Cna.SendKneeslopeMasterCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
		}
		private void KneeSlopeMaster_Clear()
		{
			// This sends CM_CLEAR for the master knee slope. It is the last clear in ClearPanel,
			// with no pause after it.
			app.Cna.SendKneeslopeMasterCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, (short)0, null, true);
		}


		//------------------------------------------------
		// クリアボタン処理
		//------------------------------------------------

		private void ClearPanel()
		{
			// FindResource throws ResourceReferenceKeyNotFoundException if a key is missing. The
			// cast to string throws if the resource is not a string.
			string clearCaption = (string)Application.Current.FindResource("AllClearCaption");
			string message = (string)Application.Current.FindResource("AnalogClearPanelInquireMessage");
			// Only an OK result sends anything. Cancel leaves every setting untouched.
			if (RcpMessageBoxBlackWindow.Show(message, clearCaption, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
			{
				// The clears go out in grid order, knee point R, G, B and master first, then slope
				// R, G, B and master. Each uses CM_CLEAR with a value of 0.
				KneePointR_Clear();
				// Thread.Sleep blocks the calling thread for the wait time between sends. With
				// eight commands there are seven waits, so the whole clear takes about seven times
				// SEND_COMMAND_WAIT_TIME, during which a UI-thread caller is unresponsive.
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				KneePointG_Clear();
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				KneePointB_Clear();
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				KneePointMaster_Clear();
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				KneeSlopeR_Clear();
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				KneeSlopeG_Clear();
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				KneeSlopeB_Clear();
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				// No pause follows the final clear, so the method returns as soon as this command
				// has been passed to app.Cna.
				KneeSlopeMaster_Clear();
			}

		}


	}
}
