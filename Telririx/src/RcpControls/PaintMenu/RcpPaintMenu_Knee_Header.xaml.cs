/*
 * Shows one Knee button in a WPF paint-menu panel and ties it to one camera's values. Initialize
 * binds the button's style to that camera's KneeOn value, and its enabled state to a multi-binding
 * of camera number, connection, power, reserve, parallel and KneeOn states. Until Initialize gets
 * a non-negative camera number, m_panelcameraNo stays -1 and all-on toggling is skipped. Each
 * press handler acts only when app.ButtonTrigger equals its own trigger type, so a press sends
 * through at most one of them.
 */
using Telririx.RcpCommon.RcpResources;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpCommon.RcpInterface;
using Telririx.PcRcp;
using Telririx.Common.CnaClassLibrary;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;

namespace Telririx.RcpControls.PaintMenu
{
	/// <summary>
	/// RcpPaintMenu_Knee_Header.xaml の相互作用ロジック
	/// </summary>
	public partial class RcpPaintMenu_Knee_Header : UserControl, PaintMenu_CommandPanelIF
	{
		#region member valirables
		private PcRcp.App app = (PcRcp.App)Application.Current;
		/// <summary>
		/// -1 marks that no camera is assigned yet; Initialize ignores negative numbers, so the
		/// value changes only to a non-negative index.
		/// </summary>
		private int m_panelcameraNo = -1;
		/// <summary>
		/// One-element array that nothing here fills, so its single entry keeps the default
		/// CommandId value.
		/// </summary>
		private CommandId[] m_scan_commands = new CommandId[1];
		#endregion

		#region constructor
		/// <summary>
		/// constructor
		/// </summary>
		public RcpPaintMenu_Knee_Header()
		{
			InitializeComponent();
		}
		#endregion
		#region PaintMenu_CommandPanelIF member
		/// <summary>
		/// パネルの名称
		/// </summary>
		/// <value>パネルの名称</value>
		public string PanelName
		{
			get{ return "Knee";}
		}

		/// <summary>
		/// パネル識別値の定義
		/// </summary>
		/// <value>パネル識別値</value>
		public CommandPanelId PanelId
		{
			get{ return CommandPanelId.PI_KNEE;}
		}

		/// <summary>
		/// このパネルでコマンド送信が必要なparameter IDの配列
		/// </summary>
		public CommandId[] ScanCommands
		{
			// Returns the same array instance on every call, so a caller that writes into it
			// changes what this panel reports.
			get{ return m_scan_commands; }
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="cam_no"></param>
		public void Initialize(int cam_no)
		{
			// A negative cam_no leaves the earlier camera number and bindings as they were.
			if (cam_no >= 0)
			{
				m_panelcameraNo = cam_no;
                // Removes the bindings from an earlier Initialize before new ones are set for the
                // new camera index.
                if (BindingOperations.IsDataBound(btnKnee, Control.StyleProperty))
				{
					BindingOperations.ClearBinding(btnKnee, Control.StyleProperty);}
                if (BindingOperations.IsDataBound(btnKnee, UIElement.IsEnabledProperty))
				{
					BindingOperations.ClearBinding(btnKnee, UIElement.IsEnabledProperty);}

				// ------------------------------------------------------------
				// Style 制御
				Binding style_bind = new Binding("KneeOn");
				// The source is the per-camera value object at index m_panelcameraNo, so the style
				// follows that camera's KneeOn only.
				style_bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                style_bind.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
				style_bind.ConverterParameter = false;
				style_bind.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(btnKnee, Control.StyleProperty, style_bind);
				// ------------------------------------------------------------
				// ------------------------------------------------------------
				// 描画ステータス依存のボタン操作制御
				MultiBinding b = new MultiBinding();
				System.Collections.ObjectModel.Collection<BindingBase> bindings = b.Bindings;
				// The converter receives the values in this order: CameraNo from app.Cna, then
				// Connect, CameraPower, ReservePanelActive, Parallel, ReserveIrisMbActive and
				// KneeOn from the camera's value object.
				AddBindingCollection(bindings, "KneeOn");
				b.Converter = new EnableMultiValueConverter();
				b.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(btnKnee, UIElement.IsEnabledProperty, b);
				// ------------------------------------------------------------
			}
		}
		private void AddBindingCollection(System.Collections.ObjectModel.Collection<BindingBase> bindings, string propertyName)
		{
			// Initialize calls this only after setting a non-negative number; with -1 nothing
			// would be added and the multi-binding would stay empty.
			if(m_panelcameraNo >= 0)
			{
				Binding b_allon = new Binding("CameraNo");
                b_allon.Source = app.Cna;
				b_allon.Mode = BindingMode.OneWay;
				bindings.Add(b_allon);

				Binding b_connect = new Binding("Connect");
                b_connect.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				b_connect.Mode = BindingMode.OneWay;
				bindings.Add(b_connect);

				Binding b_camerapower = new Binding("CameraPower");
                b_camerapower.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				b_camerapower.Mode = BindingMode.OneWay;
				bindings.Add(b_camerapower);

				Binding b_reserveOn = new Binding("ReservePanelActive");
                b_reserveOn.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				b_reserveOn.Mode = BindingMode.OneWay;
				bindings.Add(b_reserveOn);

				Binding b_parallel = new Binding("Parallel");
                b_parallel.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				b_parallel.Mode = BindingMode.OneWay;
				bindings.Add(b_parallel);

				Binding b_reserveIrisMb = new Binding("ReserveIrisMbActive");
                b_reserveIrisMb.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				b_reserveIrisMb.Mode = BindingMode.OneWay;
				bindings.Add(b_reserveIrisMb);

                // A null or empty name gives six bindings instead of seven.
                if (!String.IsNullOrEmpty(propertyName))
				{
					Binding b_other = new Binding(propertyName);
                    b_other.Source = app.Cna.CnaValueArray[m_panelcameraNo];
					b_other.Mode = BindingMode.OneWay;
					bindings.Add(b_other);
				}
			}
		}
		#endregion

		#region event
		/// <summary>
		/// Knee ボタンクリック イベント
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">EventArgs</param>
		private void btnKnee_Click(object sender, RoutedEventArgs e)
		{
			// マウスダウンで動作しない設定ならば
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Click)
			{
				// AllOnモードならば
				if(app.Cna.AllOn)
				{
					// In all-on mode, sends an absolute command with the inverse of the current
					// KneeOn value; for example, a current true sends false. It is skipped when
					// the value is not valid or no camera is assigned.
					if((m_panelcameraNo != -1) && app.Cna.CnaValueArray[m_panelcameraNo].KneeOn.m_valid)
					{
						// On/Off切り替え
                        app.Cna.SendKneeOnCom(true, CommandModifier.CM_ABS, !app.Cna.CnaValueArray[m_panelcameraNo].KneeOn.m_value, true);
					}
				}
				else
				{
					// 表示/非表示の切替（反応する方式の場合のみ）
                    app.Cna.SendKneeOnCom(false, CommandModifier.CM_REL, false, true);
				}
			}
		}

        /// <summary>
        /// Kneeボタン MouseLeftButtonDownイベント
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EventArgs</param>
        private void btnKnee_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // タッチクリック方式ならば
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Down)
            {
                // AllOnモードならば
                if (app.Cna.AllOn)
                {
                    // The same logic as btnKnee_Click, run on mouse down instead; a change to one
                    // handler needs the same change in the other so that both trigger types behave
                    // alike.
                    if ((m_panelcameraNo != -1) && app.Cna.CnaValueArray[m_panelcameraNo].KneeOn.m_valid)
                    {
                        // On/Off切り替え
                        app.Cna.SendKneeOnCom(true, CommandModifier.CM_ABS, !app.Cna.CnaValueArray[m_panelcameraNo].KneeOn.m_value, true);
                    }
                }
                else
                {
                    // 表示/非表示の切替（反応する方式の場合のみ）
                    app.Cna.SendKneeOnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }
		#endregion
	}
}
