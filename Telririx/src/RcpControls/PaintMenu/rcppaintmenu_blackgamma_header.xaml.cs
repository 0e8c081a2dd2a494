/*
 * Drives the Black Gamma on/off button for one camera. Initialize stores the camera number and
 * binds the button's Style one-way to the camera's BlackgammaOn through a style converter. It
 * binds IsEnabled to a MultiBinding that AddBindingCollection fills with shared connection and
 * panel states plus BlackgammaOn. A press sends a Black Gamma on command either on click or on
 * mouse-down, as app.ButtonTrigger selects, so only one handler acts for a given setting.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Telririx.Common.CnaClassLibrary;
using Telririx.PcRcp;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpCommon.RcpInterface;

namespace Telririx.RcpControls.PaintMenu
{
	/// <summary>
	/// RcpPaintMenu_BlackGamma_Header.xaml の相互作用ロジック
	/// </summary>
	public partial class RcpPaintMenu_BlackGamma_Header : UserControl, PaintMenu_CommandPanelIF
	{
		App app = (App)Application.Current;

		/// <summary>
		/// Starts at ZERO minus ONE, treated as no camera: bindings are skipped and the toggle send
		/// is withheld until Initialize stores a number.
		/// </summary>
		private int m_panelcameraNo = CommonValue.ZERO - CommonValue.ONE;

		public RcpPaintMenu_BlackGamma_Header()
		{
			InitializeComponent();
		}

		#region - ペイントメニュー インターフェース -

		public string PanelName
		{
			get { return "Black Gamma"; }
		}

		public CommandPanelId PanelId
		{
			get { return CommandPanelId.PI_BLACK_GAMMA; }
		}

		//スキャンで使用するパネルのコマンド
		private CommandId[] m_scan_commands = new CommandId[]
		{ 
			CommandId.BLACKGAMMA_ON
		};

		/// <summary>
		/// Only BLACKGAMMA_ON is scanned for this header; the returned array is the field itself.
		/// </summary>
		public CommandId[] ScanCommands { get { return m_scan_commands; } }

		#endregion

		#region - Initialize - 
		/// <summary>
		/// コントロールの初期化
		/// </summary>
		public void Initialize(int cam_no)
		{

			// A number below ZERO leaves the stored camera and existing bindings untouched.
			if (CommonValue.ZERO <= cam_no)
			{
				//カメラ番号を保存
				m_panelcameraNo = cam_no;

				// バインド設定前にバインドをクリア
				if (BindingOperations.IsDataBound(this.btnBlackGamma, Button.StyleProperty) == true)
				{
					// Style and IsEnabled are cleared first so that a second Initialize for
					// another camera stops following the previous camera's value object.
					BindingOperations.ClearBinding(this.btnBlackGamma, Button.StyleProperty);
				}
				if (BindingOperations.IsDataBound(this.btnBlackGamma, Button.IsEnabledProperty) == true)
				{
					BindingOperations.ClearBinding(this.btnBlackGamma, Button.IsEnabledProperty);
				}
 
				// バインド設定
				Binding blackgamma_switch = new Binding("BlackgammaOn");
				blackgamma_switch.Source = this.app.Cna.CnaValueArray[m_panelcameraNo];
				// The converter maps BlackgammaOn to a button style with BOOL_TRUE as its
				// parameter; one-way, so the style only reflects state.
				blackgamma_switch.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
				blackgamma_switch.ConverterParameter = CommonValue.BOOL_TRUE;
				blackgamma_switch.Mode = BindingMode.OneWay;
				this.btnBlackGamma.SetBinding(Button.StyleProperty, blackgamma_switch);

				MultiBinding enableBlackGammaButton = new MultiBinding();
				Collection<BindingBase> cSerBlackGamma = enableBlackGammaButton.Bindings;
				// EnableMultiValueConverter gets seven inputs in a fixed order: the six shared
				// states, then BlackgammaOn.
				AddBindingCollection(cSerBlackGamma, "BlackgammaOn");
				enableBlackGammaButton.Converter = new EnableMultiValueConverter();
				enableBlackGammaButton.Mode = BindingMode.OneWay;
				this.btnBlackGamma.SetBinding(Button.IsEnabledProperty, enableBlackGammaButton);

			}
		}

		/// <summary>
		/// 共通して使われるMultiBindingの設定
		/// </summary>
		private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
		{

			// With no camera stored nothing is added; an empty propertyName gives six inputs
			// instead of seven.
			if (CommonValue.ZERO <= m_panelcameraNo)
			{
				// システム共通設定
				// CNA接続
				Binding cna = new Binding("CameraNo");
				// CameraNo is read from Cna itself, while every later input reads the selected
				// camera's value object.
				cna.Source = this.app.Cna;
				cna.Mode = BindingMode.OneWay;
				bindings.Add(cna);

				// カメラ通信状態
				Binding camera_connect = new Binding("Connect");
				camera_connect.Source = this.app.Cna.CnaValueArray[m_panelcameraNo];
				camera_connect.Mode = BindingMode.OneWay;
				bindings.Add(camera_connect);

				// カメラ電源状態
				Binding power = new Binding("CameraPower");
				power.Source = this.app.Cna.CnaValueArray[m_panelcameraNo];
				power.Mode = BindingMode.OneWay;
				bindings.Add(power);

				// リザーブパネル状態
				Binding reservePanel_active = new Binding("ReservePanelActive");
				reservePanel_active.Source = this.app.Cna.CnaValueArray[m_panelcameraNo];
				reservePanel_active.Mode = BindingMode.OneWay;
				bindings.Add(reservePanel_active);

				// Parallel状態
				Binding parallel = new Binding("Parallel");
				parallel.Source = this.app.Cna.CnaValueArray[m_panelcameraNo];
				parallel.Mode = BindingMode.OneWay;
				bindings.Add(parallel);

				// 予約IRIS/MB状態
				Binding reserveIrisMb_active = new Binding("ReserveIrisMbActive");
				reserveIrisMb_active.Source = this.app.Cna.CnaValueArray[m_panelcameraNo];
				reserveIrisMb_active.Mode = BindingMode.OneWay;
				bindings.Add(reserveIrisMb_active);

				if (!string.IsNullOrEmpty(propertyName))
				{
					Binding serialBinding = new Binding(propertyName);
					serialBinding.Source = this.app.Cna.CnaValueArray[m_panelcameraNo];
					serialBinding.Mode = BindingMode.OneWay;
					bindings.Add(serialBinding);
				}
			}
		}
		#endregion

		//Black GammaButtonクリックイベント
		private void btnBlackGamma_Click(object sender, RoutedEventArgs e)
		{
			// Acts only when the trigger is Click; with Down, the PreviewMouseLeftButtonDown
			// handler sends instead, so one press never sends twice.
			if (app.ButtonTrigger == App.ButtonExecType.Click)
			{
				if (this.app.Cna.AllOn)
				{
					// With AllOn, the send is an absolute toggle: it needs a stored camera and a
					// BlackgammaOn marked valid, and it sends the inverse of the current value, so
					// true sends false.
					if (CommonValue.ZERO <= m_panelcameraNo
					&& this.app.Cna.CnaValueArray[m_panelcameraNo].BlackgammaOn.m_valid)
					{
						this.app.Cna. SendBlackgammaOnCom(CommonValue.BOOL_TRUE, 
							CommandModifier.CM_ABS, 
							!this.app.Cna.CnaValueArray[m_panelcameraNo].BlackgammaOn.m_value);
					}
				}
				else
				{
					// Without AllOn, a CM_REL command carrying BOOL_FALSE goes out regardless of
					// camera number or validity.
					this.app.Cna. SendBlackgammaOnCom(CommonValue.BOOL_FALSE,
						CommandModifier.CM_REL,
						CommonValue.BOOL_FALSE);
				}
			}
		}
		//Black GammaButtonのPreviewMouseLeftButtonDownイベント
		private void btnBlackGamma_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// ButtonTrigger Down means sending on mouse-down instead of on click; the body
			// mirrors the Click handler.
			if (app.ButtonTrigger == App.ButtonExecType.Down)
			{
				if (this.app.Cna.AllOn)
				{
					// Same checks as the Click branch: with no camera or an invalid BlackgammaOn,
					// nothing is sent.
					if (CommonValue.ZERO <= m_panelcameraNo
					&& this.app.Cna.CnaValueArray[m_panelcameraNo].BlackgammaOn.m_valid)
					{
						this.app.Cna. SendBlackgammaOnCom(CommonValue.BOOL_TRUE, 
							CommandModifier.CM_ABS, 
							!this.app.Cna.CnaValueArray[m_panelcameraNo].BlackgammaOn.m_value);
					}
				}
				else
				{
					this.app.Cna. SendBlackgammaOnCom(CommonValue.BOOL_FALSE,
						CommandModifier.CM_REL,
						CommonValue.BOOL_FALSE);
				}
			}
		}
	}
}
