/*
 * Shows and adjusts one camera's Black Gamma R, G, B and Master paint values. Initialize stores
 * the camera number. It then binds each analog item's text one-way to that camera's value object
 * through a converter, and binds its Enable property to a MultiBinding that AddBindingCollection
 * fills with shared connection, power and panel states plus the item's own value. Nothing typed
 * flows back through these bindings. Changes leave through the ChangeRel, ChangeAbs and Clear
 * handlers as commands sent via app.Cna, and ClearPanel clears all four after a confirmation.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;
using Telririx.PcRcp;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpCommon.RcpInterface;
using Telririx.RcpControls.Items;

namespace Telririx.RcpControls.PaintMenu
{
	/// <summary>
	/// RcpPaintMenu_BlackGamma.xaml の相互作用ロジック
	/// </summary>
	public partial class RcpPaintMenu_BlackGamma : UserControl, PaintMenu_CommandPanelIF
	{
		/// <summary>
		/// The running application object; every binding source and every command send in this
		/// control goes through its Cna member.
		/// </summary>
		App app = (App)Application.Current;
		/// <summary>
		/// Camera this panel follows; it starts at ZERO minus ONE, which the ZERO &lt;= checks
		/// treat as no camera, so nothing is bound until Initialize stores a number.
		/// </summary>
		private int m_panelcameraNo = CommonValue.ZERO - CommonValue.ONE;

		public RcpPaintMenu_BlackGamma()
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
			CommandId.BLACKGAMMA_R,
			CommandId.BLACKGAMMA_G,
			CommandId.BLACKGAMMA_B,
			CommandId.BLACKGAMMA_MASTER
		};

		/// <summary>
		/// Returns the field itself, holding R, G, B and Master in that order, so callers share
		/// this one array.
		/// </summary>
		public CommandId[] ScanCommands { get { return m_scan_commands; } }

		#endregion

		#region - Initialize - 
		/// <summary>
		/// コントロールの初期化
		/// </summary>
		public void Initialize(int cam_no)
		{

			// A number below ZERO is ignored: the stored camera and any existing bindings stay as
			// they were.
			if (CommonValue.ZERO <= cam_no)
			{
				//カメラ番号を保存
				m_panelcameraNo = cam_no;

				// バインド設定前にバインドをクリア
				if (BindingOperations.IsDataBound(this.algBlackGammaR.TextBoxControl, TextBox.TextProperty) == true)
				{
					// Each of the four items has two bound targets, its text box's Text and its
					// own Enable; both are cleared before rebinding so that a second Initialize
					// for another camera drops the links to the previous camera's value object.
					BindingOperations.ClearBinding(this.algBlackGammaR.TextBoxControl, TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(this.algBlackGammaR, RcpAnalogItemControl.EnableProperty) == true)
				{
					BindingOperations.ClearBinding(this.algBlackGammaR, RcpAnalogItemControl.EnableProperty);
				}

				if (BindingOperations.IsDataBound(this.algBlackGammaG.TextBoxControl, TextBox.TextProperty) == true)
				{
					BindingOperations.ClearBinding(this.algBlackGammaG.TextBoxControl, TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(this.algBlackGammaG, RcpAnalogItemControl.EnableProperty) == true)
				{
					BindingOperations.ClearBinding(this.algBlackGammaG, RcpAnalogItemControl.EnableProperty);
				}

				if (BindingOperations.IsDataBound(this.algBlackGammaB.TextBoxControl, TextBox.TextProperty) == true)
				{
					BindingOperations.ClearBinding(this.algBlackGammaB.TextBoxControl, TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(this.algBlackGammaB, RcpAnalogItemControl.EnableProperty) == true)
				{
					BindingOperations.ClearBinding(this.algBlackGammaB, RcpAnalogItemControl.EnableProperty);
				}

				if (BindingOperations.IsDataBound(this.algBlackGammaM.TextBoxControl, TextBox.TextProperty) == true)
				{
					BindingOperations.ClearBinding(this.algBlackGammaM.TextBoxControl, TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(this.algBlackGammaM, RcpAnalogItemControl.EnableProperty) == true)
				{
					BindingOperations.ClearBinding(this.algBlackGammaM, RcpAnalogItemControl.EnableProperty);
				}

				// バインド設定
				//Black Gamma R
				Binding paintBlackGammaR = new Binding("BlackgammaR");
				// The per-camera value object picked by the stored number is the source of every
				// binding below except the CameraNo one.
				paintBlackGammaR.Source = this.app.Cna.CnaValueArray[m_panelcameraNo];
				// One-way: the text only displays the value after ShortToNormalPaintDataConverter,
				// and editing the box never writes back through this binding.
				paintBlackGammaR.Mode = BindingMode.OneWay;
				paintBlackGammaR.Converter = new ShortToNormalPaintDataConverter();
				this.algBlackGammaR.TextBoxControl.SetBinding(TextBox.TextProperty, paintBlackGammaR);

				MultiBinding algEnableBlackGamma_R = new MultiBinding();
				Collection<BindingBase> cSerBlackGamma_R = algEnableBlackGamma_R.Bindings;
				// Fills the MultiBinding with the six shared state bindings followed by
				// BlackgammaR, giving EnableMultiValueConverter seven values.
				AddBindingCollection(cSerBlackGamma_R, "BlackgammaR");
				// The converter receives its inputs by position, so it depends on the order in
				// which AddBindingCollection adds them.
				algEnableBlackGamma_R.Converter = new EnableMultiValueConverter();
				algEnableBlackGamma_R.Mode = BindingMode.OneWay;
				this.algBlackGammaR.SetBinding(RcpAnalogItemControl.EnableProperty, algEnableBlackGamma_R);

				//Black Gamma G
				Binding paintBlackGammaG = new Binding("BlackgammaG");
				// G repeats the R pattern with its own property and item.
				paintBlackGammaG.Source = this.app.Cna.CnaValueArray[m_panelcameraNo];
				paintBlackGammaG.Mode = BindingMode.OneWay;
				paintBlackGammaG.Converter = new ShortToNormalPaintDataConverter();
				this.algBlackGammaG.TextBoxControl.SetBinding(TextBox.TextProperty, paintBlackGammaG);

				MultiBinding algEnableBlackGamma_G = new MultiBinding();
				Collection<BindingBase> cSerBlackGamma_G = algEnableBlackGamma_G.Bindings;
				AddBindingCollection(cSerBlackGamma_G, "BlackgammaG");
				algEnableBlackGamma_G.Converter = new EnableMultiValueConverter();
				algEnableBlackGamma_G.Mode = BindingMode.OneWay;
				this.algBlackGammaG.SetBinding(RcpAnalogItemControl.EnableProperty, algEnableBlackGamma_G);

				//Black Gamma B
				Binding paintBlackGammaB = new Binding("BlackgammaB");
				paintBlackGammaB.Source = this.app.Cna.CnaValueArray[m_panelcameraNo];
				paintBlackGammaB.Mode = BindingMode.OneWay;
				paintBlackGammaB.Converter = new ShortToNormalPaintDataConverter();
				this.algBlackGammaB.TextBoxControl.SetBinding(TextBox.TextProperty, paintBlackGammaB);

				MultiBinding algEnableBlackGamma_B = new MultiBinding();
				Collection<BindingBase> cSerBlackGamma_B = algEnableBlackGamma_B.Bindings;
				AddBindingCollection(cSerBlackGamma_B, "BlackgammaB");
				algEnableBlackGamma_B.Converter = new EnableMultiValueConverter();
				algEnableBlackGamma_B.Mode = BindingMode.OneWay;
				this.algBlackGammaB.SetBinding(RcpAnalogItemControl.EnableProperty, algEnableBlackGamma_B);

				//Black Gamma Master
				Binding paintBlackGammaMaster = new Binding("BlackgammaMaster");
				// Master follows the same pattern; its item is algBlackGammaM while the bound
				// property is BlackgammaMaster.
				paintBlackGammaMaster.Source = this.app.Cna.CnaValueArray[m_panelcameraNo];
				paintBlackGammaMaster.Mode = BindingMode.OneWay;
				paintBlackGammaMaster.Converter = new ShortToNormalPaintDataConverter();
				this.algBlackGammaM.TextBoxControl.SetBinding(TextBox.TextProperty, paintBlackGammaMaster);

				MultiBinding algEnableBlackGamma_M = new MultiBinding();
				Collection<BindingBase> cSerBlackGamma_M = algEnableBlackGamma_M.Bindings;
				AddBindingCollection(cSerBlackGamma_M, "BlackgammaMaster");
				algEnableBlackGamma_M.Converter = new EnableMultiValueConverter();
				algEnableBlackGamma_M.Mode = BindingMode.OneWay;
				this.algBlackGammaM.SetBinding(RcpAnalogItemControl.EnableProperty, algEnableBlackGamma_M);
			}
		}

		/// <summary>
		/// 各ボタンに共通して使われるMultiBindingの設定
		/// </summary>
		private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
		{

			// Adds nothing while no camera is stored, which would leave the MultiBinding empty;
			// Initialize only calls this after storing a number at or above ZERO.
			if (CommonValue.ZERO <= m_panelcameraNo)
			{
				// システム共通設定
				// CNA接続
				Binding cna = new Binding("CameraNo");
				// This first input reads CameraNo from the Cna object itself, not from the
				// per-camera value object that all the later inputs use.
				cna.Source = this.app.Cna;
				cna.Mode = BindingMode.OneWay;
				// The order of the Add calls fixes the converter's input order: CameraNo, Connect,
				// CameraPower, ReservePanelActive, Parallel, ReserveIrisMbActive, then the
				// optional item property.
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

				// カラーペイント値の設定
				if (!string.IsNullOrEmpty(propertyName))
				{
					// A null or empty propertyName yields only the six shared inputs; otherwise
					// the item's own value becomes the seventh, for example BlackgammaG for the G
					// item.
					Binding serialBinding = new Binding(propertyName);
					serialBinding.Source = this.app.Cna.CnaValueArray[m_panelcameraNo];
					serialBinding.Mode = BindingMode.OneWay;
					bindings.Add(serialBinding);
				}
			}
		}
		#endregion

		#region - アナログアイテムコントロールイベント -
		//Black Gamma R
		private void BlackGammaR_ChangeRel(short value)
		{
			// The three R handlers differ only in the modifier: CM_REL and CM_ABS carry the
			// caller's value, CM_CLEAR carries zero, and each forwards the Cna AllOn flag as the
			// first argument.
			this.app.Cna. SendBlackgammaRCom(this.app.Cna.AllOn, CommandModifier.CM_REL, value);

		}
		private void BlackGammaR_ChangeAbs(short value)
		{
			this.app.Cna. SendBlackgammaRCom(this.app.Cna.AllOn, CommandModifier.CM_ABS, value);

		}
		private void BlackGammaR_Clear()
		{
			// The value slot is filled with ZERO cast to short because the send method takes a
			// value even for CM_CLEAR.
			this.app.Cna. SendBlackgammaRCom(this.app.Cna.AllOn, CommandModifier.CM_CLEAR, (short)CommonValue.ZERO);
		}

		//Black Gamma G
		private void BlackGammaG_ChangeRel(short value)
		{
			// The G, B and Master handlers repeat the R trio, each through its own send method.
			this.app.Cna. SendBlackgammaGCom(this.app.Cna.AllOn, CommandModifier.CM_REL, value);

		}
		private void BlackGammaG_ChangeAbs(short value)
		{
			this.app.Cna. SendBlackgammaGCom(this.app.Cna.AllOn, CommandModifier.CM_ABS, value);

		}
		private void BlackGammaG_Clear()
		{
			this.app.Cna. SendBlackgammaGCom(this.app.Cna.AllOn, CommandModifier.CM_CLEAR, (short)CommonValue.ZERO);
		}

		//Black Gamma B
		private void BlackGammaB_ChangeRel(short value)
		{
			this.app.Cna. SendBlackgammaBCom(this.app.Cna.AllOn, CommandModifier.CM_REL, value);

		}
		private void BlackGammaB_ChangeAbs(short value)
		{
			this.app.Cna. SendBlackgammaBCom(this.app.Cna.AllOn, CommandModifier.CM_ABS, value);

		}
		private void BlackGammaB_Clear()
		{
			this.app.Cna. SendBlackgammaBCom(this.app.Cna.AllOn, CommandModifier.CM_CLEAR, (short)CommonValue.ZERO);
		}

		//Black Gamma Master
		private void BlackGammaMaster_ChangeRel(short value)
		{
			this.app.Cna. SendBlackgammaMasterCom(this.app.Cna.AllOn, CommandModifier.CM_REL, value);

		}
		private void BlackGammaMaster_ChangeAbs(short value)
		{
			this.app.Cna. SendBlackgammaMasterCom(this.app.Cna.AllOn, CommandModifier.CM_ABS, value);

		}
		private void BlackGammaMaster_Clear()
		{
			this.app.Cna. SendBlackgammaMasterCom(this.app.Cna.AllOn, CommandModifier.CM_CLEAR, (short)CommonValue.ZERO);
		}
		#endregion
		/// <summary>
		/// Asks for confirmation using the AllClearCaption and AnalogClearPanelInquireMessage
		/// resources; FindResource throws if either key is absent.
		/// </summary>
		private void ClearPanel()
		{
			// クリアカメラ確認ウィンドウ表示
			string WindowsCaption = (string)Application.Current.FindResource("AllClearCaption");
			string windowsMessage = (string)Application.Current.FindResource("AnalogClearPanelInquireMessage");
			// Only OK proceeds; Cancel sends nothing.
			if (RcpControls.RcpWindows.RcpMessageBoxBlackWindow.Show(windowsMessage, WindowsCaption, MessageBoxButton.OKCancel)
				== MessageBoxResult.OK)
			{
				// Clears go out one at a time in R, G, B, Master order, with a
				// Cnalib.SEND_COMMAND_WAIT_TIME sleep between each; the three sleeps block the
				// calling thread.
				this.BlackGammaR_Clear();
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				this.BlackGammaG_Clear();
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				this.BlackGammaB_Clear();
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				this.BlackGammaMaster_Clear();
			}
			
		}

	}
}
