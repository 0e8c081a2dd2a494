/*
 * Drives a WPF panel for a camera's colour-matrix settings. Initialize ties each button, value box
 * and enable state to one camera's entry in app.Cna.CnaValueArray through one-way bindings. The
 * event handlers turn user input into Send...Com calls on app.Cna. Values reach the controls only
 * from the camera data, so an edit shows up once the bound property changes, not when the command
 * is sent. The Hue and Saturation controls show one of 16 per-phase properties, chosen by
 * app.Cna.MatrixPhase, and a dependency property bound to that value rebinds them whenever the
 * phase changes. Phase can be stepped or set by dragging on PhaseGraphic.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telririx.PcRcp;
using Telririx.Common.CnaClassLibrary;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpControls.RcpWindows;
using Telririx.RcpControls.Items;
using Telririx.RcpCommon.RcpInterface;

namespace Telririx.RcpControls.PaintMenu
{
	/// <summary>
	/// RcpPaintMenu_Matrix.xaml の相互作用ロジック
	/// </summary>
	public partial class RcpPaintMenu_Matrix : System.Windows.Controls.UserControl, PaintMenu_CommandPanelIF
	{
		/// <summary>
		/// Cast once from Application.Current. Every binding source and every command in this
		/// control goes through app.Cna, so the running application object must be an App.
		/// </summary>
		private App app = (App)Application.Current;
		/// <summary>
		/// Index into app.Cna.CnaValueArray for the camera this panel shows. It stays -1 until
		/// Initialize gets a camera number of zero or more. Each method that indexes the array
		/// checks for a value of zero or more first.
		/// </summary>
		private int m_panelcameraNo = -1;

		/// <summary>
		/// Kept in step with app.Cna.MatrixPhase by a one-way binding set in Initialize. A change
		/// in that value triggers OnMatrixPhaseChanged. The default of 0 matters: if the phase is
		/// already 0 when the binding is set, no change callback fires.
		/// </summary>
		public static readonly DependencyProperty MatrixPhaseProperty =
			DependencyProperty.Register("MatrixPhase", typeof(byte), typeof(RcpPaintMenu_Matrix),
			new FrameworkPropertyMetadata((byte)0, OnMatrixPhaseChanged));

		/// <summary>
		/// Per-phase property names on the camera value object, indexed by phase. For example,
		/// phase 3 selects "Matrix4Hue". There are 16 entries, so phases 0 to 15 have a name; for
		/// any larger phase the Hue control is left unbound.
		/// </summary>
		public static string[] m_matrixHuePropName =
		{
			"Matrix1Hue", "Matrix2Hue", "Matrix3Hue", "Matrix4Hue",
			"Matrix5Hue", "Matrix6Hue", "Matrix7Hue", "Matrix8Hue",
			"Matrix9Hue", "Matrix10Hue", "Matrix11Hue", "Matrix12Hue",
			"Matrix13Hue", "Matrix14Hue", "Matrix15Hue", "Matrix16Hue"
		};

		/// <summary>
		/// Same indexing as m_matrixHuePropName, for saturation. For example, phase 0 selects
		/// "Matrix1Saturation".
		/// </summary>
		public static string[] m_matrixSaturationPropName =
		{
			"Matrix1Saturation", "Matrix2Saturation", "Matrix3Saturation", "Matrix4Saturation",
			"Matrix5Saturation", "Matrix6Saturation", "Matrix7Saturation", "Matrix8Saturation",
			"Matrix9Saturation", "Matrix10Saturation", "Matrix11Saturation", "Matrix12Saturation",
			"Matrix13Saturation", "Matrix14Saturation", "Matrix15Saturation", "Matrix16Saturation"
		};

		public RcpPaintMenu_Matrix()
		{
			InitializeComponent();
		}
		/// <summary>
		/// PanelName, PanelId and ScanCommands fulfil PaintMenu_CommandPanelIF; the values are
		/// fixed for this panel.
		/// </summary>
		public string PanelName { get { return "Matrix"; } }
		public CommandPanelId PanelId { get { return CommandPanelId.PI_MATRIX; } }
		public CommandId[] ScanCommands { get { return m_scan_commands; } }

		/// <summary>
		/// Returned by ScanCommands. There are 42 return-command ids: the preset matrix, its on
		/// flag, the user matrix on flag, the six RG/GB/BR/RB/GR/BG values, the multi-matrix on
		/// flag, and a hue and saturation pair for each of the 16 phases.
		/// </summary>
		private CommandId[] m_scan_commands =
		{
			CommandId.CI_RET_MATRIX_PRESET_MATRIX,
			CommandId.CI_RET_MATRIX_PRESET_MATRIX_ON,
			CommandId.CI_RET_MATRIX_USER_MATRIX_ON,
			CommandId.CI_RET_MATRIX_RG,
			CommandId.CI_RET_MATRIX_GB,
			CommandId.CI_RET_MATRIX_BR,
			CommandId.CI_RET_MATRIX_RB,
			CommandId.CI_RET_MATRIX_GR,
			CommandId.CI_RET_MATRIX_BG,
			CommandId.CI_RET_MATRIX_MULTI_MATRIX_ON,
			CommandId.CI_RET_MATRIX_1_HUE,
			CommandId.CI_RET_MATRIX_1_SATURATION,
			CommandId.CI_RET_MATRIX_2_HUE,
			CommandId.CI_RET_MATRIX_2_SATURATION,
			CommandId.CI_RET_MATRIX_3_HUE,
			CommandId.CI_RET_MATRIX_3_SATURATION,
			CommandId.CI_RET_MATRIX_4_HUE,
			CommandId.CI_RET_MATRIX_4_SATURATION,
			CommandId.CI_RET_MATRIX_5_HUE,
			CommandId.CI_RET_MATRIX_5_SATURATION,
			CommandId.CI_RET_MATRIX_6_HUE,
			CommandId.CI_RET_MATRIX_6_SATURATION,
			CommandId.CI_RET_MATRIX_7_HUE,
			CommandId.CI_RET_MATRIX_7_SATURATION,
			CommandId.CI_RET_MATRIX_8_HUE,
			CommandId.CI_RET_MATRIX_8_SATURATION,
			CommandId.CI_RET_MATRIX_9_HUE,
			CommandId.CI_RET_MATRIX_9_SATURATION,
			CommandId.CI_RET_MATRIX_10_HUE,
			CommandId.CI_RET_MATRIX_10_SATURATION,
			CommandId.CI_RET_MATRIX_11_HUE,
			CommandId.CI_RET_MATRIX_11_SATURATION,
			CommandId.CI_RET_MATRIX_12_HUE,
			CommandId.CI_RET_MATRIX_12_SATURATION,
			CommandId.CI_RET_MATRIX_13_HUE,
			CommandId.CI_RET_MATRIX_13_SATURATION,
			CommandId.CI_RET_MATRIX_14_HUE,
			CommandId.CI_RET_MATRIX_14_SATURATION,
			CommandId.CI_RET_MATRIX_15_HUE,
			CommandId.CI_RET_MATRIX_15_SATURATION,
			CommandId.CI_RET_MATRIX_16_HUE,
			CommandId.CI_RET_MATRIX_16_SATURATION
		};

		/// <summary>
		/// Points every binding on the panel at camera cam_no. A negative cam_no returns without
		/// touching anything, so the previous camera's bindings, if any, stay in place. Existing
		/// bindings are cleared before new ones are set, so calling this again with another camera
		/// replaces rather than stacks them.
		/// </summary>
		public void Initialize(int cam_no)
		{
			if (cam_no >= 0)
			{			
				// Stored before any binding is built, because AddBindingCollection and
				// BindingMatrixHueAndSaturationByPhase read this field and add nothing while it is
				// negative.
				m_panelcameraNo = cam_no;

				// Disconnect
				if (BindingOperations.IsDataBound(buttonPresetMatrix, Button.StyleProperty))
				{
					BindingOperations.ClearBinding(buttonPresetMatrix, Button.StyleProperty);
				}
				if (BindingOperations.IsDataBound(buttonPresetMatrix, Button.IsEnabledProperty))
				{
					BindingOperations.ClearBinding(buttonPresetMatrix, Button.IsEnabledProperty);
				}
				if (BindingOperations.IsDataBound(PresetMatrix.TextBoxControl, TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(PresetMatrix.TextBoxControl, TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(PresetMatrix, RcpNormalItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(PresetMatrix, RcpNormalItemControl.EnableProperty);
				}
				if (BindingOperations.IsDataBound(buttonUserMatrix, Button.StyleProperty))
				{
					BindingOperations.ClearBinding(buttonUserMatrix, Button.StyleProperty);
				}
				if (BindingOperations.IsDataBound(buttonUserMatrix, Button.IsEnabledProperty))
				{
					BindingOperations.ClearBinding(buttonUserMatrix, Button.IsEnabledProperty);
				}
				if (BindingOperations.IsDataBound(RG.TextBoxControl, TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(RG.TextBoxControl, TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(RG, RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(RG, RcpAnalogItemControl.EnableProperty);
				}
				if (BindingOperations.IsDataBound(GB.TextBoxControl, TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(GB.TextBoxControl, TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(GB, RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(GB, RcpAnalogItemControl.EnableProperty);
				}
				if (BindingOperations.IsDataBound(BR.TextBoxControl, TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(BR.TextBoxControl, TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(BR, RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(BR, RcpAnalogItemControl.EnableProperty);
				}
				if (BindingOperations.IsDataBound(GR.TextBoxControl, TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(GR.TextBoxControl, TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(GR, RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(GR, RcpAnalogItemControl.EnableProperty);
				}
				if (BindingOperations.IsDataBound(BG.TextBoxControl, TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(BG.TextBoxControl, TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(BG, RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(BG, RcpAnalogItemControl.EnableProperty);
				}
				if (BindingOperations.IsDataBound(RB.TextBoxControl, TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(RB.TextBoxControl, TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(RB, RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(RB, RcpAnalogItemControl.EnableProperty);
				}
				if (BindingOperations.IsDataBound(buttonMultiMatrix, Button.StyleProperty))
				{
					BindingOperations.ClearBinding(buttonMultiMatrix, Button.StyleProperty);
				}
				if (BindingOperations.IsDataBound(buttonMultiMatrix, Button.IsEnabledProperty))
				{
					BindingOperations.ClearBinding(buttonMultiMatrix, Button.IsEnabledProperty);
				}
				if (BindingOperations.IsDataBound(buttonMatrixGate, Button.StyleProperty))
				{
					BindingOperations.ClearBinding(buttonMatrixGate, Button.StyleProperty);
				}
				if (BindingOperations.IsDataBound(buttonMatrixGate, Button.IsEnabledProperty))
				{
					BindingOperations.ClearBinding(buttonMatrixGate, Button.IsEnabledProperty);
				}
				if (BindingOperations.IsDataBound(lblGate, Label.ForegroundProperty))
				{
					BindingOperations.ClearBinding(lblGate, Label.ForegroundProperty);
				}
				if (BindingOperations.IsDataBound(buttonAllClear, Button.IsEnabledProperty))
				{
					BindingOperations.ClearBinding(buttonAllClear, Button.IsEnabledProperty);
				}
				if (BindingOperations.IsDataBound(Phase.TextBoxControl, TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(Phase.TextBoxControl, TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(Phase, RcpNormalItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(Phase, RcpNormalItemControl.EnableProperty);
				}
				if (BindingOperations.IsDataBound(PhaseGraphic, ContentControl.ContentProperty))
				{
					BindingOperations.ClearBinding(PhaseGraphic, ContentControl.ContentProperty);
				}
				if (BindingOperations.IsDataBound(Hue.TextBoxControl, TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(Hue.TextBoxControl, TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(Hue, RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(Hue, RcpAnalogItemControl.EnableProperty);
				}
				if (BindingOperations.IsDataBound(Saturation.TextBoxControl, TextBox.TextProperty))
				{
					BindingOperations.ClearBinding(Saturation.TextBoxControl, TextBox.TextProperty);
				}
				if (BindingOperations.IsDataBound(Saturation, RcpAnalogItemControl.EnableProperty))
				{
					BindingOperations.ClearBinding(Saturation, RcpAnalogItemControl.EnableProperty);
				}
				if (BindingOperations.IsDataBound(buttonAdaptiveMatrix, Button.StyleProperty))
				{
					BindingOperations.ClearBinding(buttonAdaptiveMatrix, Button.StyleProperty);
				}
				if (BindingOperations.IsDataBound(buttonAdaptiveMatrix, Button.IsEnabledProperty))
				{
					BindingOperations.ClearBinding(buttonAdaptiveMatrix, Button.IsEnabledProperty);
				}
				
				// Connect
				{
					// Each control gets two bindings: a single Binding to the camera property for
					// display (style or text through a converter), and a MultiBinding for its
					// enable state. The MultiBinding's value list comes from AddBindingCollection
					// with that same property appended.
					Binding b = new Binding("MatrixPresetMatrixOn");
					b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
					b.Mode = BindingMode.OneWay;
					b.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
					BindingOperations.SetBinding(buttonPresetMatrix, Button.StyleProperty, b);
				}
				{
					// The MultiBinding converter receives the bound values as an array in the
					// order the bindings were added, so the order built in AddBindingCollection is
					// part of what EnableMultiValueConverter reads.
					MultiBinding mb = new MultiBinding();
					AddBindingCollection(mb.Bindings, "MatrixPresetMatrixOn");
					mb.Converter = new EnableMultiValueConverter();
					mb.Mode = BindingMode.OneWay;
					BindingOperations.SetBinding(buttonPresetMatrix, Button.IsEnabledProperty, mb);
				}
				{
					// The preset number is shown through ByteToPresetMatrixConverter, while the
					// six RG..RB values below use ShortToNormalPaintDataConverter; the property
					// types differ accordingly.
					Binding b = new Binding("MatrixPresetMatrix");
					b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
					b.Mode = BindingMode.OneWay;
					b.Converter = new ByteToPresetMatrixConverter();
					BindingOperations.SetBinding(PresetMatrix.TextBoxControl, TextBox.TextProperty, b);
				}
				{
					MultiBinding mb = new MultiBinding();
					AddBindingCollection(mb.Bindings, "MatrixPresetMatrix");
					mb.Converter = new EnableMultiValueConverter();
					mb.Mode = BindingMode.OneWay;
					BindingOperations.SetBinding(PresetMatrix, RcpNormalItemControl.EnableProperty, mb);
				}
				{
					Binding b = new Binding("MatrixUserMatrixOn");
					b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
					b.Mode = BindingMode.OneWay;
					b.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
					BindingOperations.SetBinding(buttonUserMatrix, Button.StyleProperty, b);
				}
				{
					MultiBinding mb = new MultiBinding();
					AddBindingCollection(mb.Bindings, "MatrixUserMatrixOn");
					mb.Converter = new EnableMultiValueConverter();
					mb.Mode = BindingMode.OneWay;
					BindingOperations.SetBinding(buttonUserMatrix, Button.IsEnabledProperty, mb);
				}
				{
					Binding b = new Binding("MatrixRG");
					b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
					b.Mode = BindingMode.OneWay;
					b.Converter = new ShortToNormalPaintDataConverter();
					BindingOperations.SetBinding(RG.TextBoxControl, TextBox.TextProperty, b);
				}
				{
					MultiBinding mb = new MultiBinding();
					AddBindingCollection(mb.Bindings, "MatrixRG");
					mb.Converter = new EnableMultiValueConverter();
					mb.Mode = BindingMode.OneWay;
					BindingOperations.SetBinding(RG, RcpAnalogItemControl.EnableProperty, mb);
				}
				{
					Binding b = new Binding("MatrixGB");
					b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
					b.Mode = BindingMode.OneWay;
					b.Converter = new ShortToNormalPaintDataConverter();
					BindingOperations.SetBinding(GB.TextBoxControl, TextBox.TextProperty, b);
				}
				{
					MultiBinding mb = new MultiBinding();
					AddBindingCollection(mb.Bindings, "MatrixGB");
					mb.Converter = new EnableMultiValueConverter();
					mb.Mode = BindingMode.OneWay;
					BindingOperations.SetBinding(GB, RcpAnalogItemControl.EnableProperty, mb);
				}
				{
					Binding b = new Binding("MatrixBR");
					b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
					b.Mode = BindingMode.OneWay;
					b.Converter = new ShortToNormalPaintDataConverter();
					BindingOperations.SetBinding(BR.TextBoxControl, TextBox.TextProperty, b);
				}
				{
					MultiBinding mb = new MultiBinding();
					AddBindingCollection(mb.Bindings, "MatrixBR");
					mb.Converter = new EnableMultiValueConverter();
					mb.Mode = BindingMode.OneWay;
					BindingOperations.SetBinding(BR, RcpAnalogItemControl.EnableProperty, mb);
				}
				{
					Binding b = new Binding("MatrixGR");
					b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
					b.Mode = BindingMode.OneWay;
					b.Converter = new ShortToNormalPaintDataConverter();
					BindingOperations.SetBinding(GR.TextBoxControl, TextBox.TextProperty, b);
				}
				{
					MultiBinding mb = new MultiBinding();
					AddBindingCollection(mb.Bindings, "MatrixGR");
					mb.Converter = new EnableMultiValueConverter();
					mb.Mode = BindingMode.OneWay;
					BindingOperations.SetBinding(GR, RcpAnalogItemControl.EnableProperty, mb);
				}
				{
					Binding b = new Binding("MatrixBG");
					b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
					b.Mode = BindingMode.OneWay;
					b.Converter = new ShortToNormalPaintDataConverter();
					BindingOperations.SetBinding(BG.TextBoxControl, TextBox.TextProperty, b);
				}
				{
					MultiBinding mb = new MultiBinding();
					AddBindingCollection(mb.Bindings, "MatrixBG");
					mb.Converter = new EnableMultiValueConverter();
					mb.Mode = BindingMode.OneWay;
					BindingOperations.SetBinding(BG, RcpAnalogItemControl.EnableProperty, mb);
				}
				{
					Binding b = new Binding("MatrixRB");
					b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
					b.Mode = BindingMode.OneWay;
					b.Converter = new ShortToNormalPaintDataConverter();
					BindingOperations.SetBinding(RB.TextBoxControl, TextBox.TextProperty, b);
				}
				{
					MultiBinding mb = new MultiBinding();
					AddBindingCollection(mb.Bindings, "MatrixRB");
					mb.Converter = new EnableMultiValueConverter();
					mb.Mode = BindingMode.OneWay;
					BindingOperations.SetBinding(RB, RcpAnalogItemControl.EnableProperty, mb);
				}
				{
					Binding b = new Binding("MatrixMltMatrixOn");
					b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
					b.Mode = BindingMode.OneWay;
					b.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
					BindingOperations.SetBinding(buttonMultiMatrix, Button.StyleProperty, b);
				}
				{
					MultiBinding mb = new MultiBinding();
					AddBindingCollection(mb.Bindings, "MatrixMltMatrixOn");
					mb.Converter = new EnableMultiValueConverter();
					mb.Mode = BindingMode.OneWay;
					BindingOperations.SetBinding(buttonMultiMatrix, Button.IsEnabledProperty, mb);
				}
				{
					Binding b = new Binding("MatrixGateOn");
					b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
					b.Mode = BindingMode.OneWay;
					b.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
					BindingOperations.SetBinding(buttonMatrixGate, Button.StyleProperty, b);
				}
				{
					MultiBinding mb = new MultiBinding();
					AddBindingCollection(mb.Bindings, "MatrixGateOn");
					mb.Converter = new EnableMultiValueConverter();
					mb.Mode = BindingMode.OneWay;
					BindingOperations.SetBinding(buttonMatrixGate, Button.IsEnabledProperty, mb);
				}
				{
					// The gate label's colour uses its own list of six bindings, not
					// AddBindingCollection: Connect, PanelActive, Parallel, MatrixGateOn and
					// MatrixGatePhase come from the camera, while MatrixPhase comes from app.Cna
					// itself. CollisionMultiConverter therefore gets both the gate phase and the
					// phase currently selected on the panel.
					MultiBinding mb = new MultiBinding();
					mb.Bindings.Add(new Binding("Connect")
					{
						Source = app.Cna.CnaValueArray[m_panelcameraNo],
						Mode = BindingMode.OneWay
					});
					mb.Bindings.Add(new Binding("PanelActive")
					{
						Source = app.Cna.CnaValueArray[m_panelcameraNo],
						Mode = BindingMode.OneWay
					});
					mb.Bindings.Add(new Binding("Parallel")
					{
						Source = app.Cna.CnaValueArray[m_panelcameraNo],
						Mode = BindingMode.OneWay
					});
					mb.Bindings.Add(new Binding("MatrixGateOn")
					{
						Source = app.Cna.CnaValueArray[m_panelcameraNo],
						Mode = BindingMode.OneWay
					});
					mb.Bindings.Add(new Binding("MatrixGatePhase")
					{
						Source = app.Cna.CnaValueArray[m_panelcameraNo],
						Mode = BindingMode.OneWay
					});
					mb.Bindings.Add(new Binding("MatrixPhase")
					{
						Source = app.Cna,
						Mode = BindingMode.OneWay
					});
					mb.Converter = new CollisionMultiConverter();
					mb.Mode = BindingMode.OneWay;
					BindingOperations.SetBinding(lblGate, Label.ForegroundProperty, mb);
				}
				{
					// Passing null to AddBindingCollection leaves out the per-control property, so
					// this enable state depends only on the shared camera-state values. A byte
					// parameter is then handed to the converter; Phase below uses the same scheme
					// with a different byte.
					MultiBinding mb = new MultiBinding();
					AddBindingCollection(mb.Bindings, null);
					mb.Converter = new EnableMultiValueConverter();
					mb.Mode = BindingMode.OneWay;
					mb.ConverterParameter = (byte)6;
					BindingOperations.SetBinding(buttonAllClear, Button.IsEnabledProperty, mb);
				}
				// Bound before the explicit BindingMatrixHueAndSaturationByPhase call below, so
				// later phase changes rebind Hue and Saturation through OnMatrixPhaseChanged.
				BindingOperations.SetBinding(this, MatrixPhaseProperty,
					new Binding("MatrixPhase")
					{
						Source = app.Cna,
						Mode = BindingMode.OneWay
					});
				{
					// The phase text and graphic both read MatrixPhase from app.Cna, not from the
					// camera entry, so the phase is one value shared across cameras in app.Cna.
					Binding b = new Binding("MatrixPhase");
					b.Source = app.Cna;
					b.Mode = BindingMode.OneWay;
					b.Converter = new ByteToMatrixMultiPhaseConverter();
					BindingOperations.SetBinding(Phase.TextBoxControl, TextBox.TextProperty, b);
				}
				{
					MultiBinding mb = new MultiBinding();
					AddBindingCollection(mb.Bindings, null);
					mb.Converter = new EnableMultiValueConverter();
					mb.Mode = BindingMode.OneWay;
					mb.ConverterParameter = (byte)2;
					BindingOperations.SetBinding(Phase, RcpNormalItemControl.EnableProperty, mb);
				}
				{
					Binding b = new Binding("MatrixPhase");
					b.Source = app.Cna;
					b.Mode = BindingMode.OneWay;
					b.Converter = new ByteToMatrixMultiPhaseGraphicConverter();
					BindingOperations.SetBinding(PhaseGraphic, ContentControl.ContentProperty, b);
				}
				// Needed even though MatrixPhaseProperty was just bound. If the dependency
				// property's value does not change, for example when it is still 0 or matches the
				// phase seen with the previous camera, no change callback fires, and Hue and
				// Saturation would keep showing the old camera.
				BindingMatrixHueAndSaturationByPhase(app.Cna.MatrixPhase);
				{
					Binding b = new Binding("MatrixAdaptiveMatrixOn");
					b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
					b.Mode = BindingMode.OneWay;
					b.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
					BindingOperations.SetBinding(buttonAdaptiveMatrix, Button.StyleProperty, b);
				}
				{
					MultiBinding mb = new MultiBinding();
					AddBindingCollection(mb.Bindings, "MatrixAdaptiveMatrixOn");
					mb.Converter = new EnableMultiValueConverter();
					mb.Mode = BindingMode.OneWay;
					BindingOperations.SetBinding(buttonAdaptiveMatrix, Button.IsEnabledProperty, mb);
				}
			}
		}

		/// <summary>
		/// Fills a MultiBinding with shared camera-state values in a fixed order: CameraNo from
		/// app.Cna, then Connect, CameraPower, ReservePanelActive, Parallel and ReserveIrisMbActive
		/// from the camera's entry. That makes six values, or seven when propertyName is not null
		/// or empty and its binding is appended last. With no camera set it adds nothing and leaves
		/// the collection empty.
		/// </summary>
		private void AddBindingCollection(System.Collections.ObjectModel.Collection<System.Windows.Data.BindingBase> bindings, string propertyName)
		{
			if (m_panelcameraNo >= 0)
			{
				bindings.Add(new Binding("CameraNo")
				{
					Source = app.Cna,
					Mode = BindingMode.OneWay
				});
				bindings.Add(new Binding("Connect")
				{
					Source = app.Cna.CnaValueArray[m_panelcameraNo],
					Mode = BindingMode.OneWay
				});
				bindings.Add(new Binding("CameraPower")
				{
					Source = app.Cna.CnaValueArray[m_panelcameraNo],
					Mode = BindingMode.OneWay
				});
				bindings.Add(new Binding("ReservePanelActive")
				{
					Source = app.Cna.CnaValueArray[m_panelcameraNo],
					Mode = BindingMode.OneWay
				});
				bindings.Add(new Binding("Parallel")
				{
					Source = app.Cna.CnaValueArray[m_panelcameraNo],
					Mode = BindingMode.OneWay
				});
				bindings.Add(new Binding("ReserveIrisMbActive")
				{
					Source = app.Cna.CnaValueArray[m_panelcameraNo],
					Mode = BindingMode.OneWay
				});
				if (!string.IsNullOrEmpty(propertyName))
				{
					bindings.Add(new Binding(propertyName)
					{
						Source = app.Cna.CnaValueArray[m_panelcameraNo],
						Mode = BindingMode.OneWay
					});
				}
			}
		}

		/// <summary>
		/// Static change callback of MatrixPhaseProperty. It reads the new value back from the
		/// object and rebinds Hue and Saturation for that phase.
		/// </summary>
		private static void OnMatrixPhaseChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			RcpPaintMenu_Matrix RcpPaintMenu_Matrix = (RcpPaintMenu_Matrix)obj;
			RcpPaintMenu_Matrix.BindingMatrixHueAndSaturationByPhase((byte)obj.GetValue(RcpPaintMenu_Matrix.MatrixPhaseProperty));
		}

		/// <summary>
		/// Moves the Hue and Saturation display and enable bindings to the per-phase properties for
		/// phase. The old bindings are always cleared first, so a phase without a name, or an unset
		/// camera, leaves both controls unbound rather than showing a stale phase. For example,
		/// phase 5 binds "Matrix6Hue" and "Matrix6Saturation".
		/// </summary>
		private void BindingMatrixHueAndSaturationByPhase(byte phase)
		{
			if (BindingOperations.IsDataBound(Hue.TextBoxControl, TextBox.TextProperty))
			{
				BindingOperations.ClearBinding(Hue.TextBoxControl, TextBox.TextProperty);
			}
			if (BindingOperations.IsDataBound(Hue, RcpAnalogItemControl.EnableProperty))
			{
				BindingOperations.ClearBinding(Hue, RcpAnalogItemControl.EnableProperty);
			}
			if (BindingOperations.IsDataBound(Saturation.TextBoxControl, TextBox.TextProperty))
			{
				BindingOperations.ClearBinding(Saturation.TextBoxControl, TextBox.TextProperty);
			}
			if (BindingOperations.IsDataBound(Saturation, RcpAnalogItemControl.EnableProperty))
			{
				BindingOperations.ClearBinding(Saturation, RcpAnalogItemControl.EnableProperty);
			}
			if (m_panelcameraNo >= 0)
			{
				// Phases 0 to 15 fall inside the 16-entry name array. A phase of 16 or more skips
				// the rebinding, so the controls stay cleared.
				if (phase >= 0 && phase < m_matrixHuePropName.Count())
				{
					{
						Binding b = new Binding(m_matrixHuePropName[phase]);
						b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
						b.Mode = BindingMode.OneWay;
						b.Converter = new ShortToNormalPaintDataConverter();
						BindingOperations.SetBinding(Hue.TextBoxControl, TextBox.TextProperty, b);
					}
					{
						MultiBinding mb = new MultiBinding();
						AddBindingCollection(mb.Bindings, m_matrixHuePropName[phase]);
						mb.Converter = new EnableMultiValueConverter();
						mb.Mode = BindingMode.OneWay;
						BindingOperations.SetBinding(Hue, RcpAnalogItemControl.EnableProperty, mb);
					}
				}
				if (phase >= 0 && phase < m_matrixSaturationPropName.Count())
				{
					{
						Binding b = new Binding(m_matrixSaturationPropName[phase]);
						b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
						b.Mode = BindingMode.OneWay;
						b.Converter = new ShortToNormalPaintDataConverter();
						BindingOperations.SetBinding(Saturation.TextBoxControl, TextBox.TextProperty, b);
					}
					{
						MultiBinding mb = new MultiBinding();
						AddBindingCollection(mb.Bindings, m_matrixSaturationPropName[phase]);
						mb.Converter = new EnableMultiValueConverter();
						mb.Mode = BindingMode.OneWay;
						BindingOperations.SetBinding(Saturation, RcpAnalogItemControl.EnableProperty, mb);
					}
				}
			}
		}

		/// <summary>
		/// Each button has a Click handler and a PreviewMouseLeftButtonDown handler.
		/// app.ButtonTrigger decides which one acts, so a single press sends the command once,
		/// either on release-click or on press.
		/// </summary>
		private void buttonPresetMatrix_Click(object sender, RoutedEventArgs e)
		{
			if (app.ButtonTrigger == App.ButtonExecType.Click)
			{
				SendPresetMatrix();
			}
		}

		private void buttonPresetMatrix_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			if (app.ButtonTrigger == App.ButtonExecType.Down)
			{
				SendPresetMatrix();
			}
		}

		/// <summary>
		/// Toggles preset matrix on. With app.Cna.AllOn set, it sends an absolute command with the
		/// inverse of the camera's current flag, but only if that flag is marked valid; otherwise
		/// nothing is sent. Without AllOn it sends a relative command whose value argument is
		/// false, and the camera's current flag is not read.
		/// </summary>
		private void SendPresetMatrix()
		{
			if (app.Cna.AllOn)
			{
				if (m_panelcameraNo >= 0 && app.Cna.CnaValueArray[m_panelcameraNo].MatrixPresetMatrixOn.m_valid)
				{
					app.Cna.SendMatrixPresetMatrixOnCom(true, CommandModifier.CM_ABS, !app.Cna.CnaValueArray[m_panelcameraNo].MatrixPresetMatrixOn.m_value, false);
				}
			}
			else
			{
				app.Cna.SendMatrixPresetMatrixOnCom(false, CommandModifier.CM_REL, false, false);
			}
		}

		/// <summary>
		/// The sign of value picks between two fixed byte codes sent as an absolute preset command.
		/// Any positive step sends 0x80; zero or a negative step sends 0x40. The size of the step
		/// is ignored.
		/// </summary>
		private void PresetMatrix_ChangeRel(short value)
		{
			if (value > 0)
			{
				app.Cna.SendMatrixPresetMatrixCom(app.Cna.AllOn, CommandModifier.CM_ABS, 0x80, null, false);
			}
			else
			{
				app.Cna.SendMatrixPresetMatrixCom(app.Cna.AllOn, CommandModifier.CM_ABS, 0x40, null, false);
			}
		}

		private void buttonUserMatrix_Click(object sender, RoutedEventArgs e)
		{
			if (app.ButtonTrigger == App.ButtonExecType.Click)
			{
				SendUserMatrix();
			}
		}

		private void buttonUserMatrix_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			if (app.ButtonTrigger == App.ButtonExecType.Down)
			{
				SendUserMatrix();
			}
		}

		/// <summary>
		/// Same toggle scheme as SendPresetMatrix, applied to the user matrix on flag.
		/// </summary>
		private void SendUserMatrix()
		{
			if (app.Cna.AllOn)
			{
				if (m_panelcameraNo >= 0 && app.Cna.CnaValueArray[m_panelcameraNo].MatrixUserMatrixOn.m_valid)
				{
					app.Cna.SendMatrixUserMatrixOnCom(true, CommandModifier.CM_ABS, !app.Cna.CnaValueArray[m_panelcameraNo].MatrixUserMatrixOn.m_value, false);
				}
			}
			else
			{
				app.Cna.SendMatrixUserMatrixOnCom(false, CommandModifier.CM_REL, false, false);
			}
		}

		private void buttonMultiMatrix_Click(object sender, RoutedEventArgs e)
		{
			if (app.ButtonTrigger == App.ButtonExecType.Click)
			{
				SendMultiMatrix();
			}
		}

		private void buttonMultiMatrix_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			if (app.ButtonTrigger == App.ButtonExecType.Down)
			{
				SendMultiMatrix();
			}
		}

		/// <summary>
		/// Same toggle scheme as SendPresetMatrix, applied to MatrixMltMatrixOn.
		/// </summary>
		private void SendMultiMatrix()
		{
			if (app.Cna.AllOn)
			{
				if (m_panelcameraNo >= 0 && app.Cna.CnaValueArray[m_panelcameraNo].MatrixMltMatrixOn.m_valid)
				{
					app.Cna.SendMatrixMultiMatrixOnCom(true, CommandModifier.CM_ABS, !app.Cna.CnaValueArray[m_panelcameraNo].MatrixMltMatrixOn.m_value, false);
				}
			}
			else
			{
				app.Cna.SendMatrixMultiMatrixOnCom(false, CommandModifier.CM_REL, false, false);
			}
		}

		private void buttonMatrixGate_Click(object sender, RoutedEventArgs e)
		{
			if (app.ButtonTrigger == App.ButtonExecType.Click)
			{
				SendMatrixGate();
			}
		}

		private void buttonMatrixGate_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			if (app.ButtonTrigger == App.ButtonExecType.Down)
			{
				SendMatrixGate();
			}
		}

		/// <summary>
		/// Turns the gate on when either the skin gate or the matrix gate is valid and off;
		/// otherwise it turns the gate off. For example, if the skin gate is valid and on and the
		/// matrix gate is invalid, neither test holds and the off command is sent. Nothing is sent
		/// with no camera set.
		/// </summary>
		private void SendMatrixGate()
		{
			if (m_panelcameraNo >= 0)
			{
				if ((app.Cna.CnaValueArray[m_panelcameraNo].CcuSkinGateOn.m_valid && !app.Cna.CnaValueArray[m_panelcameraNo].CcuSkinGateOn.m_value) ||
					(app.Cna.CnaValueArray[m_panelcameraNo].MatrixGateOn.m_valid && !app.Cna.CnaValueArray[m_panelcameraNo].MatrixGateOn.m_value))
				{
					// Turning on carries the panel's current app.Cna.MatrixPhase, while the off
					// command always sends phase 0.
					app.Cna.SendMatrixGateOnCom(app.Cna.AllOn, true, app.Cna.MatrixPhase, false);
				}
				else
				{
					app.Cna.SendMatrixGateOnCom(app.Cna.AllOn, false, (byte)0, false);
				}
			}
		}

		private void buttonAllClear_Click(object sender, RoutedEventArgs e)
		{
			if (app.ButtonTrigger == App.ButtonExecType.Click)
			{
				SendAllClear();
			}
		}

		private void buttonAllClear_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			if (app.ButtonTrigger == App.ButtonExecType.Down)
			{
				SendAllClear();
			}
		}

		/// <summary>
		/// Asks for confirmation with the InquireCaption and MatrixAllClearInquireMessage
		/// resources. The clear command is sent only on OK; Cancel or closing the box sends
		/// nothing.
		/// </summary>
		private void SendAllClear()
		{
			string title = (string)Application.Current.FindResource("InquireCaption");
			string message = (string)Application.Current.FindResource("MatrixAllClearInquireMessage");
			MessageBoxResult mret = RcpMessageBoxBlackWindow.Show(message, title, MessageBoxButton.OKCancel);
			if (mret == MessageBoxResult.OK)
			{
				app.Cna.SendMatrixAllClearCom(app.Cna.AllOn, false);
			}
		}

		/// <summary>
		/// The RG..RB handlers each come in three forms that differ only in the command modifier:
		/// relative steps, absolute values, and CM_CLEAR with a value of 0. All pass app.Cna.AllOn
		/// as the first argument and null as the fourth.
		/// </summary>
		private void RG_ChangeRel(short value)
		{
			app.Cna.SendMatrixRGCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, false);
		}

		private void RG_ChangeAbs(short value)
		{
			app.Cna.SendMatrixRGCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, false);
		}

		private void RG_Clear()
		{
			app.Cna.SendMatrixRGCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0, null, false);
		}

		private void GB_ChangeRel(short value)
		{
			app.Cna.SendMatrixGBCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, false);
		}

		private void GB_ChangeAbs(short value)
		{
			app.Cna.SendMatrixGBCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, false);
		}

		private void GB_Clear()
		{
			app.Cna.SendMatrixGBCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0, null, false);
		}

		private void BR_ChangeRel(short value)
		{
			app.Cna.SendMatrixBRCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, false);
		}

		private void BR_ChangeAbs(short value)
		{
			app.Cna.SendMatrixBRCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, false);
		}

		private void BR_Clear()
		{
			app.Cna.SendMatrixBRCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0, null, false);
		}

		private void GR_ChangeRel(short value)
		{
			app.Cna.SendMatrixGRCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, false);
		}

		private void GR_ChangeAbs(short value)
		{
			app.Cna.SendMatrixGRCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, false);
		}

		private void GR_Clear()
		{
			app.Cna.SendMatrixGRCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0, null, false);
		}

		private void BG_ChangeRel(short value)
		{
			app.Cna.SendMatrixBGCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, false);
		}

		private void BG_ChangeAbs(short value)
		{
			app.Cna.SendMatrixBGCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, false);
		}

		private void BG_Clear()
		{
			app.Cna.SendMatrixBGCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0, null, false);
		}

		private void RB_ChangeRel(short value)
		{
			app.Cna.SendMatrixRBCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, false);
		}

		private void RB_ChangeAbs(short value)
		{
			app.Cna.SendMatrixRBCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, false);
		}

		private void RB_Clear()
		{
			app.Cna.SendMatrixRBCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0, null, false);
		}

		/// <summary>
		/// Steps the phase to the next or previous entry of
		/// ByteToMatrixMultiPhaseConverter.m_steps, wrapping at both ends. Only the sign of value
		/// is used. A value of 0, no camera set, or a current phase missing from that table sends
		/// nothing.
		/// </summary>
		private void Phase_ChangeRel(short value)
		{
			Console.WriteLine("Phase_ChangeRel value:{0}", value);
			if (m_panelcameraNo >= 0 && value != 0)
			{
				byte phase = app.Cna.MatrixPhase;
				int idx = -1;
				// Finds the table position of the current phase by a linear search. The first
				// match wins, so a phase that occurs twice in the table always steps from its
				// first position.
				for (int i = 0; i < ByteToMatrixMultiPhaseConverter.m_steps.Count(); i++)
				{
					if (phase == ByteToMatrixMultiPhaseConverter.m_steps[i].m_value)
					{
						idx = i;
						break;
					}
				}
				if (idx >= 0)
				{
					// Example of the wrap: at the last table entry a positive step goes to index
					// 0; at index 0 a negative step goes to the last index.
					if (value > 0)
					{
						idx++;
						if (idx >= ByteToMatrixMultiPhaseConverter.m_steps.Count())
						{
							idx = 0;
						}
					}
					else
					{
						idx--;
						if (idx < 0)
						{
							idx = ByteToMatrixMultiPhaseConverter.m_steps.Count() - 1;
						}
					}
					phase = ByteToMatrixMultiPhaseConverter.m_steps[idx].m_value;
					// The new phase is sent to app.Cna first. When the camera's gate flag is valid
					// and on, and the camera is panel-active or parallel, the gate phase is also
					// moved to the new phase.
					app.Cna.SendMatrixPhaseCom(app.Cna.AllOn, CommandModifier.CM_ABS, phase, false);
					if (app.Cna.CnaValueArray[m_panelcameraNo].MatrixGateOn.m_valid &&
						app.Cna.CnaValueArray[m_panelcameraNo].MatrixGateOn.m_value)
					{
						if (app.Cna.CnaValueArray[m_panelcameraNo].PanelActive ||
						app.Cna.CnaValueArray[m_panelcameraNo].Parallel)
						{
							app.Cna.SendMatrixGatePhaseCom(app.Cna.AllOn, CommandModifier.CM_ABS, phase, null, false);
						}
					}
				}
			}
		}

		/// <summary>
		/// Hue and saturation edits carry app.Cna.MatrixPhase, so they apply to the same phase
		/// whose properties Hue and Saturation are currently bound to.
		/// </summary>
		private void Hue_ChangeRel(short value)
		{
			app.Cna.SendMatrixHueCom(app.Cna.AllOn, CommandModifier.CM_REL, app.Cna.MatrixPhase, value, null, false);
		}

		private void Hue_ChangeAbs(short value)
		{
			app.Cna.SendMatrixHueCom(app.Cna.AllOn, CommandModifier.CM_ABS, app.Cna.MatrixPhase, value, null, false);
		}

		private void Hue_Clear()
		{
			app.Cna.SendMatrixHueCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, app.Cna.MatrixPhase, 0, null, false);
		}

		private void Saturation_ChangeRel(short value)
		{
			app.Cna.SendMatrixSaturationCom(app.Cna.AllOn, CommandModifier.CM_REL, app.Cna.MatrixPhase, value, null, false);
		}

		private void Saturation_ChangeAbs(short value)
		{
			app.Cna.SendMatrixSaturationCom(app.Cna.AllOn, CommandModifier.CM_ABS, app.Cna.MatrixPhase, value, null, false);
		}

		private void Saturation_Clear()
		{
			app.Cna.SendMatrixSaturationCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, app.Cna.MatrixPhase, 0, null, false);
		}

		/// <summary>
		/// After confirmation, clears the six RG..RB values one command at a time. It waits
		/// Cnalib.SEND_COMMAND_WAIT_TIME between sends, five waits in all. Thread.Sleep blocks the
		/// calling thread for the whole sequence. Cancel sends nothing.
		/// </summary>
		private void UserMatrixClearPanel()
		{
			string title = (string)Application.Current.FindResource("AllClearCaption");
			string message = (string)Application.Current.FindResource("AnalogClearPanelInquireMessage");
			MessageBoxResult mret = RcpMessageBoxBlackWindow.Show(message, title, MessageBoxButton.OKCancel);
			if (mret == MessageBoxResult.OK)
			{
				RG_Clear();
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				GB_Clear();
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				BR_Clear();
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				GR_Clear();
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				BG_Clear();
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				RB_Clear();
			}
		}

		/// <summary>
		/// Same confirm-then-clear pattern for the hue and saturation of the current phase, with
		/// one wait between the two commands.
		/// </summary>
		private void MultiMatrixClearPanel()
		{
			string title = (string)Application.Current.FindResource("AllClearCaption");
			string message = (string)Application.Current.FindResource("AnalogClearPanelInquireMessage");
			MessageBoxResult mret = RcpMessageBoxBlackWindow.Show(message, title, MessageBoxButton.OKCancel);
			if (mret == MessageBoxResult.OK)
			{
				Hue_Clear();
				System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
				Saturation_Clear();
			}
		}

		/// <summary>
		/// A left press while Phase is enabled captures the mouse on PhaseGraphic. Capture is what
		/// PhaseGraphic_MouseMove checks before it turns positions into phases, so moves only act
		/// during a drag that started here.
		/// </summary>
		private void PhaseGraphic_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			if (Phase.Enable && e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
			{
				PhaseGraphic.Focus();
				PhaseGraphic.CaptureMouse();
				e.Handled = true;
			}
			else
			{
				base.OnPreviewMouseDown(e);
			}
		}

		/// <summary>
		/// Releases capture on mouse up and ends the drag. Without capture, the event is passed to
		/// the base handler.
		/// </summary>
		private void PhaseGraphic_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			if (PhaseGraphic.IsMouseCaptured)
			{
				PhaseGraphic.ReleaseMouseCapture();
				e.Handled = true;
			}
			else
			{
				base.OnPreviewMouseUp(e);
			}
		}

		/// <summary>
		/// During a drag, turns the pointer position into a phase and sends it only when it differs
		/// from app.Cna.MatrixPhase. Moves that stay inside one sector therefore send nothing. Gate
		/// phase follows under the same conditions as in Phase_ChangeRel.
		/// </summary>
		private void PhaseGraphic_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
		{
			if (m_panelcameraNo >= 0 &&
				Phase.Enable && PhaseGraphic.IsMouseCaptured)
			{
				Point pt = e.GetPosition(PhaseGraphic);
				// The dial centre is a fixed point in PhaseGraphic's own coordinates; angles are
				// measured around it.
				Point center = new Point(25, 25);
				byte phase = PtToPhase(pt, center);
				if (phase != app.Cna.MatrixPhase)
				{
					app.Cna.SendMatrixPhaseCom(app.Cna.AllOn, CommandModifier.CM_ABS, phase, false);
					if (app.Cna.CnaValueArray[m_panelcameraNo].MatrixGateOn.m_valid &&
					app.Cna.CnaValueArray[m_panelcameraNo].MatrixGateOn.m_value)
					{
						if (app.Cna.CnaValueArray[m_panelcameraNo].PanelActive ||
							app.Cna.CnaValueArray[m_panelcameraNo].Parallel)
						{
						app.Cna.SendMatrixGatePhaseCom(app.Cna.AllOn, CommandModifier.CM_ABS, phase, null, false);
						}
					}
				}
				e.Handled = true;
			}
			else
			{
				base.OnMouseMove(e);
			}
		}

		/// <summary>
		/// Maps a point to one of 16 sectors of 22.5 units each around center. Worked example: with
		/// center (25,25), the point (35,15) gives atan2(-10, 10) = -pi/4, so th = 45, which falls
		/// in [33.75, 56.25) and gives phase 2. The distance from the centre is not used.
		/// </summary>
		private byte PtToPhase(Point pt, Point center)
		{
			// Math.Atan2 returns a value in -pi to pi. In WPF coordinates Y grows downward, so
			// points above the centre give negative angles.
			double th_rad = Math.Atan2(pt.Y - center.Y, pt.X - center.X);
			double th = 0.0;
			if (th_rad < 0.0)
			{
				// The upper half is scaled by 180/pi per radian, so it spans 0 to 180. A point
				// straight up gives 90, which falls in phase 4.
				th = Math.Abs(th_rad) * 180.0 / Math.PI;
			}
			else
			{
				// The lower half runs from 360 at angle 0 down to 180 at angle pi, so the two
				// halves meet at the left edge. Bands are chosen from this value exactly as computed.
				th = 180.0 + (Math.PI - th_rad) * 180.0 / Math.PI;
			}
			byte phase = 0;
			// Each band is 22.5 wide and starts 11.25 before a multiple of 22.5, so phase n is
			// centred on n × 22.5.
			if (11.25 <= th && th < 33.75)
			{
				phase = 1;
			}
			else if (33.75 <= th && th < 56.25)
			{
				phase = 2;
			}
			else if (56.25 <= th && th < 78.75)
			{
				phase = 3;
			}
			else if (78.75 <= th && th < 101.25)
			{
				phase = 4;
			}
			else if (101.25 <= th && th < 123.75)
			{
				phase = 5;
			}
			else if (123.75 <= th && th < 146.25)
			{
				phase = 6;
			}
			else if (146.25 <= th && th < 168.75)
			{
				phase = 7;
			}
			else if (168.75 <= th && th < 191.25)
			{
				phase = 8;
			}
			else if (191.25 <= th && th < 213.75)
			{
				phase = 9;
			}
			else if (213.75 <= th && th < 236.25)
			{
				phase = 10;
			}
			else if (236.25 <= th && th < 258.75)
			{
				phase = 11;
			}
			else if (258.75 <= th && th < 281.25)
			{
				phase = 12;
			}
			else if (281.25 <= th && th < 303.75)
			{
				phase = 13;
			}
			else if (303.75 <= th && th < 326.25)
			{
				phase = 14;
			}
			else if (326.25 <= th && th < 348.75)
			{
				phase = 15;
			}
			else
			{
				// Covers th below 11.25 and th of 348.75 or more, which are the two ends of sector
				// 0. A point exactly to the right of the centre gives atan2 = 0 and th = 360, and
				// lands here.
				phase = 0;
			}
			return phase;
		}

		private void buttonAdaptiveMatrix_Click(object sender, RoutedEventArgs e)
		{
			if (app.ButtonTrigger == App.ButtonExecType.Click)
			{
				SendAdaptiveMatrix();
			}
		}

		private void buttonAdaptiveMatrix_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			if (app.ButtonTrigger == App.ButtonExecType.Down)
			{
				SendAdaptiveMatrix();
			}
		}

		/// <summary>
		/// Same toggle scheme as SendPresetMatrix, applied to MatrixAdaptiveMatrixOn and sent
		/// through SendAdaptiveMatrixCom.
		/// </summary>
		private void SendAdaptiveMatrix()
		{
			if (app.Cna.AllOn)
			{
				if (m_panelcameraNo >= 0 && app.Cna.CnaValueArray[m_panelcameraNo].MatrixAdaptiveMatrixOn.m_valid)
				{
					app.Cna.SendAdaptiveMatrixCom(true, CommandModifier.CM_ABS, !app.Cna.CnaValueArray[m_panelcameraNo].MatrixAdaptiveMatrixOn.m_value, false);
				}
			}
			else
			{
				app.Cna.SendAdaptiveMatrixCom(false, CommandModifier.CM_REL, false, false);
			}
		}
	}
}
