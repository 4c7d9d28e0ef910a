/*
 * Shows a before-and-after preview of one image adjustment picked by the caller, and lets the user
 * tune it with a slider or, for halftone, a type list and two numeric editors. The constructor
 * keeps the caller's image as the unchanged before side and clones it for the after side. On Load
 * the two viewers are built, each is given its image, and the option panel for the chosen effect
 * is shown. Each control handler stores its raw value in a field and calls ApplyEffect, which
 * re-clones the original, runs the one imaging command for the effect with the stored values, and
 * hands the result to the after viewer. The chosen values are read back through read-only
 * properties. OK and Cancel only set DialogResult, and the caller's image is only read here.
 */
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Core;
using Leadtools.ImageProcessing.Color;
using Leadtools.ImageProcessing.Effects;
using Leadtools.WinForms;

namespace RENRATO.DMS.Imaging
{
	/// <summary>
	/// Previews a single EffectType chosen at construction. The public properties return raw
	/// control units, not the scaled amounts handed to the imaging commands. For example, a
	/// Brightness of 25 was previewed as 250.
	/// </summary>
	public class frmEffectDialog : System.Windows.Forms.Form
	{
		#region Variables Declaration 

		/// <summary>
		/// Set once in the constructor and never changed. Both InitializeDialog and ApplyEffect
		/// switch on it, so it picks the visible panel and the command that runs.
		/// </summary>
		private EffectType meEffect;
		/// <summary>
		/// The caller's image. It is shown in the before viewer and is the source of every
		/// re-clone, so it must stay unmodified while the form is open.
		/// </summary>
		private RasterImage moBeforeImage;
		/// <summary>
		/// The working copy the current command writes into. ApplyEffect replaces it with a fresh
		/// clone on each call.
		/// </summary>
		private RasterImage moAfterImage;
		/// <summary>
		/// Both viewers are created in code during Load, not by the designer, so they are null
		/// until frmEffectDialog_Load runs.
		/// </summary>
		private RENRATO.DMS.Globals.RENRATOImageViewerControl moBeforeViewer;
		private RENRATO.DMS.Globals.RENRATOImageViewerControl moAfterViewer;
		/// <summary>
		/// These six fields hold slider positions exactly as set. Each Scroll handler writes one,
		/// and only the matching Do method scales it for its command.
		/// </summary>
		private int miBrightness;
		private int miContrast;
		private int miHueAngle;
		private int miSaturation;
		private int miGamma;
		private int miSharpen;
		/// <summary>
		/// Holds the enum's zero value until the halftone selection handler reads a DataValue from
		/// the combo.
		/// </summary>
		private HalfToneCommandType meHalfToneCommandType;
		/// <summary>
		/// Stays 0 until the angle editor raises ValueChanged. It is sent to the halftone command
		/// even when the selected type keeps the angle editor disabled.
		/// </summary>
		private int miHalftoneAngle;
		private int miHalftoneDimension;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tblpnlPreview;
		private System.Windows.Forms.Panel pnlBefore;
		private System.Windows.Forms.Panel pnlAfter;
		private Infragistics.Win.Misc.UltraLabel ulblBefore;
		private Infragistics.Win.Misc.UltraLabel ulblAfter;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxSeparator;
		private Infragistics.Win.Misc.UltraButton ubtnOK;
		private Infragistics.Win.Misc.UltraButton ubtnCancel;
		private Infragistics.Win.Misc.UltraButton ubtnHelp;
		private System.Windows.Forms.Panel pnlBrightness;
		private Infragistics.Win.Misc.UltraLabel ulblBrightness;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private System.Windows.Forms.Panel pnlContrast;
		private Infragistics.Win.Misc.UltraLabel ulblContrast;
		private System.Windows.Forms.Panel pnlHue;
		private Infragistics.Win.Misc.UltraLabel ulblHue;
		private System.Windows.Forms.Panel pnlSaturation;
		private Infragistics.Win.Misc.UltraLabel ulblStaturation;
		private System.Windows.Forms.Panel pnlGamma;
		private Infragistics.Win.Misc.UltraLabel ulblGamma;
		private System.Windows.Forms.Panel pnlSharpen;
		private Infragistics.Win.Misc.UltraLabel ulblSharpen;
		private System.Windows.Forms.Panel pnlHalfTone;
		private Infragistics.Win.Misc.UltraLabel ulblHalftoneType;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbHalftoneType;
		private Infragistics.Win.Misc.UltraLabel ulblHalftoneAngle;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneHalftoneAngle;
		private Infragistics.Win.Misc.UltraLabel ulblDimension;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneDimension;
		private System.Windows.Forms.TrackBar trkbSharpen;
		private System.Windows.Forms.TrackBar trkbGamma;
		private Infragistics.Win.Misc.UltraLabel ulblGammaValue;
		private Infragistics.Win.Misc.UltraLabel ulblSharpenValue;
		private Infragistics.Win.Misc.UltraLabel ulblSaturationValue;
		private System.Windows.Forms.TrackBar trkbSaturation;
		private Infragistics.Win.Misc.UltraLabel ulblHueValue;
		private System.Windows.Forms.TrackBar trkbHue;
		private Infragistics.Win.Misc.UltraLabel ulblBrightnessValue;
		private System.Windows.Forms.TrackBar trkbBrightness;
		private Infragistics.Win.Misc.UltraLabel ulblContrastValue;
		private System.Windows.Forms.TrackBar trkbContrast;
           
		#endregion Variables Declaration

		#region Constructors

		public frmEffectDialog(EffectType peEffect, RasterImage poImage)
		{
			// Must come first because it creates the panels and option controls. The viewers are
			// not made here, so images are attached to them only in Load.
			InitializeComponent();

            BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;

			meEffect = peEffect;
			moBeforeImage = poImage;
			// The caller's image stays untouched as the "before" image. Every preview is drawn on
			// a separate clone, and this form never disposes the caller's image.
			moAfterImage = CloneImage(poImage);
		}

		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// These getters keep the last value the user picked, even after Cancel. A control the user
		/// never moved reports 0, except Gamma, which starts at 150, and HalftoneDimension, which
		/// starts at 2.
		/// </summary>
		public int Brightness
		{
			get { return miBrightness; }
		}

		public int Contrast
		{
			get { return miContrast; }
		}

		public int Hue
		{
			get { return miHueAngle; }
		}

		public int Saturation
		{
			get { return miSaturation; }
		}

		public int Gamma
		{
			get { return miGamma; }
		}

		public int Sharpen
		{
			get { return miSharpen; }
		}

		/// <summary>
		/// If the effect is not Halftone, the selection handler never runs and this returns the
		/// enum's zero value.
		/// </summary>
		public HalfToneCommandType HalfToneCommandType
		{
			get { return meHalfToneCommandType; }
		}

		public int HalftoneAngle
		{
			get { return miHalftoneAngle; }
		}

		public int HalftoneDimension
		{
			get { return miHalftoneDimension; }
		}

		#endregion Public Properties

		#region private Methods

		/// <summary>
		/// Returns a new image that the caller owns and must dispose.
		/// </summary>
		private RasterImage CloneImage(RasterImage poSrcImage)
		{
			// CloneCommand reads poSrcImage and leaves the copy in DestinationImage, so the source
			// is not altered.
			CloneCommand loCloneCmd = new CloneCommand();
			loCloneCmd.Run(poSrcImage);

			return loCloneCmd.DestinationImage;
		}

		private void InitImagePreviewControls()
		{
			// Both viewers get these same paint settings, so any difference between the panes
			// comes from the effect alone.
			RasterPaintProperties loRPP = RasterPaintProperties.Default;
			loRPP.PaintDisplayMode = (RasterPaintDisplayModeFlags)16;
			loRPP.PaintEngine = RasterPaintEngine.GdiPlus;
			loRPP.UsePaintPalette = true;

			// The after viewer below repeats every one of these settings so that both panes scale,
			// align and pan alike. A change made to one block should also be made to the other.
			moBeforeViewer = new RENRATO.DMS.Globals.RENRATOImageViewerControl();
			
			moBeforeViewer.Dock					= System.Windows.Forms.DockStyle.Fill;
			moBeforeViewer.BorderStyle			= System.Windows.Forms.BorderStyle.None;
			moBeforeViewer.BackColor			= System.Drawing.Color.White;
			moBeforeViewer.FrameSize			= new System.Drawing.SizeF(1, 1);
			moBeforeViewer.FrameColor			= System.Drawing.Color.LightGray;
			moBeforeViewer.FramesIsPartOfImage	= true;
			moBeforeViewer.FrameShadowSize		= new System.Drawing.SizeF(0, 0);
			moBeforeViewer.FrameShadowColor		= System.Drawing.Color.DarkGray;
			moBeforeViewer.AutoScroll			= true;
			moBeforeViewer.EnableScrollingInterface	= true;
			moBeforeViewer.PaintProperties				= loRPP;
			moBeforeViewer.SizeMode				= (RasterPaintSizeMode)3;
			moBeforeViewer.HorizontalAlignMode		= RasterPaintAlignMode.Center;
			moBeforeViewer.VerticalAlignMode		= RasterPaintAlignMode.Center;
			// Pan mode together with the hand cursor lets the user drag the image within its pane.
			moBeforeViewer.InteractiveMode			= RasterViewerInteractiveMode.Pan;	
			moBeforeViewer.Cursor					= RENRATO.DMS.Globals.Desktop.CursorFlatHand;
			// Docked Fill inside pnlBefore, which the designer puts in the left column of the
			// preview table, with pnlAfter in the right column.
			pnlBefore.Controls.Add(moBeforeViewer);

			moAfterViewer = new RENRATO.DMS.Globals.RENRATOImageViewerControl();

			moAfterViewer.Dock					= System.Windows.Forms.DockStyle.Fill;
			moAfterViewer.BorderStyle			= System.Windows.Forms.BorderStyle.None;
			moAfterViewer.BackColor				= System.Drawing.Color.White;
			moAfterViewer.FrameSize				= new System.Drawing.SizeF(1, 1);
			moAfterViewer.FrameColor			= System.Drawing.Color.LightGray;
			moAfterViewer.FramesIsPartOfImage	= true;
			moAfterViewer.FrameShadowSize		= new System.Drawing.SizeF(0, 0);
			moAfterViewer.FrameShadowColor		= System.Drawing.Color.DarkGray;
			moAfterViewer.AutoScroll			= true;
			moAfterViewer.EnableScrollingInterface = true;
			moAfterViewer.PaintProperties		= loRPP;
			moAfterViewer.SizeMode				= (RasterPaintSizeMode)3;
			moAfterViewer.HorizontalAlignMode	= RasterPaintAlignMode.Center;
			moAfterViewer.VerticalAlignMode		= RasterPaintAlignMode.Center;
			moAfterViewer.InteractiveMode		= RasterViewerInteractiveMode.Pan;	
			moAfterViewer.Cursor				= RENRATO.DMS.Globals.Desktop.CursorFlatHand;
			pnlAfter.Controls.Add(moAfterViewer);
		}

		/// <summary>
		/// All option panels share one location. Only the panel for meEffect is made visible, so
		/// the others must be hidden here.
		/// </summary>
		private void InitializeDialog()
		{
			// An effect not listed here leaves every panel as the designer left it, and the title
			// stays "Preview".
			switch (meEffect)
			{
				// Brightness, Contrast, Hue, Saturation and Sharpen only refresh their value label
				// here. Their sliders start at 0, so no command runs until the user moves one, and
				// until then the after pane shows the plain clone.
				case EffectType.Brightness:
                    Text = RENRATO.DMS.Globals.StringRes.Brightness;
					pnlBrightness.Visible = true;
					pnlContrast.Visible = false;
					pnlHue.Visible = false;
					pnlSaturation.Visible = false;
					pnlGamma.Visible = false;
					pnlHalfTone.Visible = false;
					pnlSharpen.Visible = false;
					ulblBrightnessValue.Text = trkbBrightness.Value.ToString();
					break;

				case EffectType.Contrast:
                    Text = RENRATO.DMS.Globals.StringRes.Contrast;
					pnlBrightness.Visible = false;
					pnlContrast.Visible = true;
					pnlHue.Visible = false;
					pnlSaturation.Visible = false;
					pnlGamma.Visible = false;
					pnlHalfTone.Visible = false;
					pnlSharpen.Visible = false;
					ulblContrastValue.Text = trkbContrast.Value.ToString();
					break;

				case EffectType.Hue:
                    Text = RENRATO.DMS.Globals.StringRes.Hue;
					pnlBrightness.Visible = false;
					pnlContrast.Visible = false;
					pnlHue.Visible = true;
					pnlSaturation.Visible = false;
					pnlGamma.Visible = false;
					pnlHalfTone.Visible = false;
					pnlSharpen.Visible = false;
					ulblHueValue.Text = trkbHue.Value.ToString();
					break;

				case EffectType.Saturation:
                    Text = RENRATO.DMS.Globals.StringRes.Saturation;
					pnlBrightness.Visible = false;
					pnlContrast.Visible = false;
					pnlHue.Visible = false;
					pnlSaturation.Visible = true;
					pnlGamma.Visible = false;
					pnlHalfTone.Visible = false;
					pnlSharpen.Visible = false;
					ulblSaturationValue.Text = trkbSaturation.Value.ToString();
					break;

				case EffectType.Gamma:
                    Text = RENRATO.DMS.Globals.StringRes.Gamma;
					pnlBrightness.Visible = false;
					pnlContrast.Visible = false;
					pnlHue.Visible = false;
					pnlSaturation.Visible = false;
					pnlGamma.Visible = true;
					pnlHalfTone.Visible = false;
					pnlSharpen.Visible = false;
					// The designer starts this slider at 10, so moving it to 150 raises
					// ValueChanged. That handler stores miGamma and draws the first preview.
					trkbGamma.Value = 150;
					ulblGammaValue.Text = trkbGamma.Value.ToString();
					break;

				case EffectType.Halftone:
                    Text = RENRATO.DMS.Globals.StringRes.Halftone;
					pnlBrightness.Visible = false;
					pnlContrast.Visible = false;
					pnlHue.Visible = false;
					pnlSaturation.Visible = false;
					pnlGamma.Visible = false;
					pnlHalfTone.Visible = true;
					pnlSharpen.Visible = false;
					FillHalftoneTypes();
					// Index 0 is Print, following the order in FillHalftoneTypes.
					ucmbHalftoneType.SelectedIndex = 0;
					// The designer sets uneDimension to 2 before ValueChanged is subscribed, so
					// the field has to be seeded by hand to match.
					miHalftoneDimension = 2;
					// Called directly so the first type's fields get enabled and the preview is
					// drawn before the user picks anything.
					ucmbHalftoneType_SelectionChangeCommitted(ucmbHalftoneType, new System.EventArgs());
					break;

				case EffectType.Sharpen:
                    Text = RENRATO.DMS.Globals.StringRes.Sharpen;
					pnlBrightness.Visible = false;
					pnlContrast.Visible = false;
					pnlHue.Visible = false;
					pnlSaturation.Visible = false;
					pnlGamma.Visible = false;
					pnlHalfTone.Visible = false;
					pnlSharpen.Visible = true;
					ulblSharpenValue.Text = trkbSharpen.Value.ToString();
					break;
			}
		}

		/// <summary>
		/// Each item stores the HalfToneCommandType as its DataValue, and the selection handler
		/// casts it back. The text is only for display.
		/// </summary>
		private void FillHalftoneTypes()
		{
			// Clearing first keeps the list at seven items even if this runs more than once.
			ucmbHalftoneType.Items.Clear();
			ucmbHalftoneType.Items.Add(HalfToneCommandType.Print, "Print");
			ucmbHalftoneType.Items.Add(HalfToneCommandType.View, "View");
			ucmbHalftoneType.Items.Add(HalfToneCommandType.Rectangular, "Rectangular");
			ucmbHalftoneType.Items.Add(HalfToneCommandType.Circular, "Circular");
			ucmbHalftoneType.Items.Add(HalfToneCommandType.Elliptical, "Elliptical");
			ucmbHalftoneType.Items.Add(HalfToneCommandType.Random, "Random");
			ucmbHalftoneType.Items.Add(HalfToneCommandType.Linear, "Linear");
		}

		/// <summary>
		/// Called by each value handler and by the gamma and halftone set-up paths. It rebuilds
		/// from moBeforeImage each time, so the preview reflects only the current field values.
		/// </summary>
		private void ApplyEffect()
		{
			// The previous preview is dropped before re-cloning. Each effect therefore starts
			// again from the untouched original, so slider moves replace each other instead of
			// piling up.
			RasterImage loOldViewerImage = (moAfterViewer.Image != moAfterImage) ? moAfterViewer.Image : null;
			if (moAfterImage != null)
			{
				moAfterImage.Dispose();
				moAfterImage = null;
			}

			moAfterImage = CloneImage(moBeforeImage);

			// An EffectType with no case here leaves the fresh clone unchanged, so the after pane
			// then matches the before pane.
			switch (meEffect)
			{
				case EffectType.Brightness:
					DoBrightness();
					break;

				case EffectType.Contrast:
					DoContrast();
					break;

				case EffectType.Hue:
					DoHue();
					break;

				case EffectType.Saturation:
					DoSaturation();
					break;

				case EffectType.Gamma:
					DoGamma();
					break;

				case EffectType.Halftone:
					DoHalftone();
					break;

				case EffectType.Sharpen:
					DoSharpen();
					break;
			}

			// The viewer is given a new RasterImage built from the adjusted clone on every call.
			moAfterViewer.Image = new RasterImage(moAfterImage);
			// The previous wrapper is released only after the viewer has switched to the new one.
			// On the first call after Load the viewer held moAfterImage itself, so
			// loOldViewerImage is null and nothing is disposed here.
			if (loOldViewerImage != null)
			{
				loOldViewerImage.Dispose();
			}
		}

		private void DoBrightness()
		{
			// The slider runs from -100 to 100, so the command gets -1000 to 1000. For example,
			// slider 25 becomes 250.
			ChangeIntensityCommand loCmd = new ChangeIntensityCommand(miBrightness * 10);
			loCmd.Run(moAfterImage);
		}

		private void DoContrast()
		{
			// Same tenfold scaling as brightness: slider -40 becomes -400.
			ChangeContrastCommand loCmd = new ChangeContrastCommand(miContrast * 10);
			loCmd.Run(moAfterImage);	
		}

		private void DoHue()
		{
			// The hue angle is passed unscaled, from -360 to 360 as set on the slider.
			ChangeHueCommand loCmd = new ChangeHueCommand(miHueAngle);
			loCmd.Run(moAfterImage);
		}

		private void DoSaturation()
		{
			// Same tenfold scaling: slider 100 becomes 1000.
			ChangeSaturationCommand loCmd = new ChangeSaturationCommand(miSaturation * 10);
			loCmd.Run(moAfterImage);
		}

		private void DoGamma()
		{
			// Gamma is passed as the raw slider value, 10 to 500, with no scaling.
			GammaCorrectCommand loCmd = new GammaCorrectCommand(miGamma);
			loCmd.Run(moAfterImage);
		}

		private void DoHalftone()
		{
			// Angle and dimension are both passed whatever the type. The enable switch in the
			// selection handler only decides which editors the user can change. For example,
			// picking Circular after setting the angle to 45 still sends 45.
			HalfToneCommand loCmd = new HalfToneCommand(meHalfToneCommandType, miHalftoneAngle, miHalftoneDimension, null);
			loCmd.Run(moAfterImage);
		}

		private void DoSharpen()
		{
			// Same tenfold scaling: slider 10 becomes 100.
			SharpenCommand loCmd = new SharpenCommand(miSharpen * 10);
			loCmd.Run(moAfterImage);
		}

		#endregion private Methods

		#region Event Handler Methods

		private void frmEffectDialog_Load(object sender, System.EventArgs e)
		{
			// The viewers must exist before InitializeDialog runs. The gamma and halftone branches
			// call ApplyEffect, which writes to moAfterViewer.
			InitImagePreviewControls();

			moBeforeViewer.Image = moBeforeImage;
			// Until a command runs, the after pane shows the untouched clone made in the
			// constructor.
			moAfterViewer.Image = moAfterImage;
			// This runs last because some branches redraw the preview at once, which needs both
			// viewers set up.
			InitializeDialog();
		}

		private void uneHalftoneAngle_ValueChanged(object sender, System.EventArgs e)
		{
			// The sender cast ties this handler to an UltraNumericEditor, and the designer wires
			// it only to uneHalftoneAngle. Value comes boxed, so Convert.ToInt32 turns it into the
			// stored int.
			Infragistics.Win.UltraWinEditors.UltraNumericEditor loNum = (Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender;
			// The editor limits the angle to -360 to 360. The value is stored even while the
			// editor is disabled for the current type.
			miHalftoneAngle = System.Convert.ToInt32(loNum.Value);
			ApplyEffect();
		}

		private void ucmbHalftoneType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Reached both from the combo and directly from InitializeDialog with ucmbHalftoneType
			// as sender, so the cast holds either way.
			Infragistics.Win.UltraWinEditors.UltraComboEditor loCmb = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
			// SelectedItem must not be null here. DataValue must hold the HalfToneCommandType
			// stored by FillHalftoneTypes.
			meHalfToneCommandType = (HalfToneCommandType)loCmb.SelectedItem.DataValue;
			// Every field is disabled first, and each case re-enables only what its type uses. A
			// type not listed keeps all of them disabled.
			ulblHalftoneAngle.Enabled = false;
			uneHalftoneAngle.Enabled = false;
			ulblDimension.Enabled = false;
			uneDimension.Enabled = false;
			
			// For example, Circular enables only Dimension, Linear enables both Angle and
			// Dimension, and Print enables only Angle.
			switch (meHalfToneCommandType)
			{
				case HalfToneCommandType.Rectangular:
				case HalfToneCommandType.Circular:
				case HalfToneCommandType.Random:
					ulblDimension.Enabled = true;
					uneDimension.Enabled = true;
					break;
				case HalfToneCommandType.Elliptical:
				case HalfToneCommandType.Linear:
					ulblHalftoneAngle.Enabled = true;
					uneHalftoneAngle.Enabled = true;
					ulblDimension.Enabled = true;
					uneDimension.Enabled = true;
					break;
				case HalfToneCommandType.Print:
				case HalfToneCommandType.View:
					ulblHalftoneAngle.Enabled = true;
					uneHalftoneAngle.Enabled = true;
					break;
			}

			// The preview is rebuilt even when only the type changed, because the type itself is
			// passed to the command.
			ApplyEffect();
		}

		private void uneDimension_ValueChanged(object sender, System.EventArgs e)
		{
			Infragistics.Win.UltraWinEditors.UltraNumericEditor loNum = (Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender;
			// The editor keeps the dimension between 2 and 100.
			miHalftoneDimension = System.Convert.ToInt32(loNum.Value);
			ApplyEffect();
		}

		private void trkbSharpen_Scroll(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TrackBar loTrkb = (System.Windows.Forms.TrackBar)sender;
			// Stored unscaled. The label and the Sharpen property show the slider number, while
			// DoSharpen sends ten times it, so 30 becomes 300.
			miSharpen = loTrkb.Value;
			ulblSharpenValue.Text = miSharpen.ToString();
			ApplyEffect();
		}

		private void trkbGamma_Scroll(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TrackBar loTrkb = (System.Windows.Forms.TrackBar)sender;
			// Reached both when the user scrolls and, through trkbGamma_ValueChanged, when code
			// sets the value, as InitializeDialog does with 150. Gamma 150 is shown, stored and
			// sent as 150.
			miGamma = loTrkb.Value;
			ulblGammaValue.Text = miGamma.ToString();
			ApplyEffect();
		}

		/// <summary>
		/// This forwards to the Scroll handler, so changes made in code, such as the initial 150,
		/// also update the field, the label and the preview.
		/// </summary>
		private void trkbGamma_ValueChanged(object sender, System.EventArgs e)
		{
			trkbGamma_Scroll(sender, e);
		}

		private void trkbSaturation_Scroll(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TrackBar loTrkb = (System.Windows.Forms.TrackBar)sender;
			// Saturation 50 is stored and shown as 50, while DoSaturation sends 500.
			miSaturation = loTrkb.Value;
			ulblSaturationValue.Text = miSaturation.ToString();
			ApplyEffect();
		}

		private void trkbHue_Scroll(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TrackBar loTrkb = (System.Windows.Forms.TrackBar)sender;
			// Like gamma, hue reaches the command unscaled, so slider -90 sends -90.
			miHueAngle = loTrkb.Value;
			ulblHueValue.Text = miHueAngle.ToString();
			ApplyEffect();
		}

		private void trkbBrightness_Scroll(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TrackBar loTrkb = (System.Windows.Forms.TrackBar)sender;
			// Slider -100 gives the Brightness property -100 and the command -1000.
			miBrightness = loTrkb.Value;
			ulblBrightnessValue.Text = miBrightness.ToString();
			ApplyEffect();
		}

		private void trkbContrast_Scroll(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TrackBar loTrkb = (System.Windows.Forms.TrackBar)sender;
			// Uses the same -100 to 100 slider range as brightness, so the command receives -1000
			// to 1000.
			miContrast = loTrkb.Value;
			ulblContrastValue.Text = miContrast.ToString();
			ApplyEffect();
		}

		private void ubtnHelp_Click(object sender, System.EventArgs e)
		{
			// No parent control is passed, and the file path comes from the global settings.
			// HelpNavigator.Index opens the index of that help file, and the dialog stays open
			// because this button sets no DialogResult.
			System.Windows.Forms.Help.ShowHelp(null, RENRATO.DMS.Globals.Global.AppHelpFile, System.Windows.Forms.HelpNavigator.Index);
		}

		#endregion Event Handler Methods

		#region Dispose Method

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer's component container is disposed here. The viewers and panels are
			// child controls and are disposed with the form through base.Dispose.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#endregion Dispose Method

		#region Windows Designer Generated Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.tblpnlPreview = new System.Windows.Forms.TableLayoutPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlBefore = new System.Windows.Forms.Panel();
            this.pnlAfter = new System.Windows.Forms.Panel();
            this.ulblBefore = new Infragistics.Win.Misc.UltraLabel();
            this.ulblAfter = new Infragistics.Win.Misc.UltraLabel();
            this.ugpbxSeparator = new Infragistics.Win.Misc.UltraGroupBox();
            this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ubtnHelp = new Infragistics.Win.Misc.UltraButton();
            this.pnlBrightness = new System.Windows.Forms.Panel();
            this.ulblBrightnessValue = new Infragistics.Win.Misc.UltraLabel();
            this.trkbBrightness = new System.Windows.Forms.TrackBar();
            this.ulblBrightness = new Infragistics.Win.Misc.UltraLabel();
            this.pnlContrast = new System.Windows.Forms.Panel();
            this.ulblContrastValue = new Infragistics.Win.Misc.UltraLabel();
            this.trkbContrast = new System.Windows.Forms.TrackBar();
            this.ulblContrast = new Infragistics.Win.Misc.UltraLabel();
            this.pnlHue = new System.Windows.Forms.Panel();
            this.ulblHueValue = new Infragistics.Win.Misc.UltraLabel();
            this.trkbHue = new System.Windows.Forms.TrackBar();
            this.ulblHue = new Infragistics.Win.Misc.UltraLabel();
            this.pnlSaturation = new System.Windows.Forms.Panel();
            this.ulblSaturationValue = new Infragistics.Win.Misc.UltraLabel();
            this.trkbSaturation = new System.Windows.Forms.TrackBar();
            this.ulblStaturation = new Infragistics.Win.Misc.UltraLabel();
            this.pnlGamma = new System.Windows.Forms.Panel();
            this.ulblGammaValue = new Infragistics.Win.Misc.UltraLabel();
            this.trkbGamma = new System.Windows.Forms.TrackBar();
            this.ulblGamma = new Infragistics.Win.Misc.UltraLabel();
            this.pnlSharpen = new System.Windows.Forms.Panel();
            this.ulblSharpenValue = new Infragistics.Win.Misc.UltraLabel();
            this.ulblSharpen = new Infragistics.Win.Misc.UltraLabel();
            this.trkbSharpen = new System.Windows.Forms.TrackBar();
            this.pnlHalfTone = new System.Windows.Forms.Panel();
            this.uneDimension = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulblDimension = new Infragistics.Win.Misc.UltraLabel();
            this.uneHalftoneAngle = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulblHalftoneAngle = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbHalftoneType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblHalftoneType = new Infragistics.Win.Misc.UltraLabel();
            this.tblpnlPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxSeparator)).BeginInit();
            this.pnlBrightness.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbBrightness)).BeginInit();
            this.pnlContrast.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbContrast)).BeginInit();
            this.pnlHue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbHue)).BeginInit();
            this.pnlSaturation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbSaturation)).BeginInit();
            this.pnlGamma.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbGamma)).BeginInit();
            this.pnlSharpen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbSharpen)).BeginInit();
            this.pnlHalfTone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHalftoneAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbHalftoneType)).BeginInit();
            this.SuspendLayout();
            // 
            // tblpnlPreview
            // 
            this.tblpnlPreview.ColumnCount = 2;
            this.tblpnlPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblpnlPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblpnlPreview.Controls.Add(this.ultraGroupBox1, 0, 2);
            this.tblpnlPreview.Controls.Add(this.pnlBefore, 0, 0);
            this.tblpnlPreview.Controls.Add(this.pnlAfter, 1, 0);
            this.tblpnlPreview.Controls.Add(this.ulblBefore, 0, 1);
            this.tblpnlPreview.Controls.Add(this.ulblAfter, 1, 1);
            this.tblpnlPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblpnlPreview.Location = new System.Drawing.Point(0, 0);
            this.tblpnlPreview.Name = "tblpnlPreview";
            this.tblpnlPreview.RowCount = 3;
            this.tblpnlPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblpnlPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblpnlPreview.Size = new System.Drawing.Size(466, 239);
            this.tblpnlPreview.TabIndex = 0;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoft;
            this.tblpnlPreview.SetColumnSpan(this.ultraGroupBox1, 2);
            this.ultraGroupBox1.Location = new System.Drawing.Point(3, 227);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(460, 3);
            this.ultraGroupBox1.TabIndex = 4;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // pnlBefore
            // 
            this.pnlBefore.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBefore.Location = new System.Drawing.Point(10, 10);
            this.pnlBefore.Margin = new System.Windows.Forms.Padding(10);
            this.pnlBefore.Name = "pnlBefore";
            this.pnlBefore.Size = new System.Drawing.Size(213, 169);
            this.pnlBefore.TabIndex = 0;
            // 
            // pnlAfter
            // 
            this.pnlAfter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAfter.Location = new System.Drawing.Point(243, 10);
            this.pnlAfter.Margin = new System.Windows.Forms.Padding(10);
            this.pnlAfter.Name = "pnlAfter";
            this.pnlAfter.Size = new System.Drawing.Size(213, 169);
            this.pnlAfter.TabIndex = 1;
            // 
            // ulblBefore
            // 
            this.ulblBefore.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ulblBefore.AutoSize = true;
            this.ulblBefore.Location = new System.Drawing.Point(97, 197);
            this.ulblBefore.Name = "ulblBefore";
            this.ulblBefore.Size = new System.Drawing.Size(38, 14);
            this.ulblBefore.TabIndex = 2;
            this.ulblBefore.Text = "Before";
            // 
            // ulblAfter
            // 
            this.ulblAfter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ulblAfter.AutoSize = true;
            this.ulblAfter.Location = new System.Drawing.Point(335, 197);
            this.ulblAfter.Name = "ulblAfter";
            this.ulblAfter.Size = new System.Drawing.Size(28, 14);
            this.ulblAfter.TabIndex = 3;
            this.ulblAfter.Text = "After";
            // 
            // ugpbxSeparator
            // 
            this.ugpbxSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbxSeparator.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoft;
            this.ugpbxSeparator.Location = new System.Drawing.Point(12, 338);
            this.ugpbxSeparator.Name = "ugpbxSeparator";
            this.ugpbxSeparator.Size = new System.Drawing.Size(442, 3);
            this.ugpbxSeparator.TabIndex = 1;
            this.ugpbxSeparator.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ubtnOK
            // 
            this.ubtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOK.Location = new System.Drawing.Point(298, 347);
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.Size = new System.Drawing.Size(75, 23);
            this.ubtnOK.TabIndex = 2;
            this.ubtnOK.Text = "&OK";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(379, 347);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 3;
            this.ubtnCancel.Text = "&Cancel";
            // 
            // ubtnHelp
            // 
            this.ubtnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ubtnHelp.Location = new System.Drawing.Point(13, 345);
            this.ubtnHelp.Name = "ubtnHelp";
            this.ubtnHelp.Size = new System.Drawing.Size(75, 23);
            this.ubtnHelp.TabIndex = 4;
            this.ubtnHelp.Text = "&Help";
            this.ubtnHelp.Click += new System.EventHandler(this.ubtnHelp_Click);
            // 
            // pnlBrightness
            // 
            this.pnlBrightness.Controls.Add(this.ulblBrightnessValue);
            this.pnlBrightness.Controls.Add(this.trkbBrightness);
            this.pnlBrightness.Controls.Add(this.ulblBrightness);
            this.pnlBrightness.Location = new System.Drawing.Point(10, 245);
            this.pnlBrightness.Name = "pnlBrightness";
            this.pnlBrightness.Size = new System.Drawing.Size(446, 87);
            this.pnlBrightness.TabIndex = 5;
            // 
            // ulblBrightnessValue
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.ulblBrightnessValue.Appearance = appearance1;
            this.ulblBrightnessValue.Location = new System.Drawing.Point(87, 58);
            this.ulblBrightnessValue.Name = "ulblBrightnessValue";
            this.ulblBrightnessValue.Size = new System.Drawing.Size(346, 19);
            this.ulblBrightnessValue.TabIndex = 10;
            this.ulblBrightnessValue.Text = "#";
            // 
            // trkbBrightness
            // 
            this.trkbBrightness.AutoSize = false;
            this.trkbBrightness.LargeChange = 10;
            this.trkbBrightness.Location = new System.Drawing.Point(87, 21);
            this.trkbBrightness.Maximum = 100;
            this.trkbBrightness.Minimum = -100;
            this.trkbBrightness.Name = "trkbBrightness";
            this.trkbBrightness.Size = new System.Drawing.Size(346, 32);
            this.trkbBrightness.TabIndex = 9;
            this.trkbBrightness.TickFrequency = 10;
            this.trkbBrightness.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trkbBrightness.Scroll += new System.EventHandler(this.trkbBrightness_Scroll);
            // 
            // ulblBrightness
            // 
            appearance2.TextHAlignAsString = "Right";
            this.ulblBrightness.Appearance = appearance2;
            this.ulblBrightness.AutoSize = true;
            this.ulblBrightness.Location = new System.Drawing.Point(22, 35);
            this.ulblBrightness.Name = "ulblBrightness";
            this.ulblBrightness.Size = new System.Drawing.Size(61, 14);
            this.ulblBrightness.TabIndex = 0;
            this.ulblBrightness.Text = "Brightness:";
            // 
            // pnlContrast
            // 
            this.pnlContrast.Controls.Add(this.ulblContrastValue);
            this.pnlContrast.Controls.Add(this.trkbContrast);
            this.pnlContrast.Controls.Add(this.ulblContrast);
            this.pnlContrast.Location = new System.Drawing.Point(10, 245);
            this.pnlContrast.Name = "pnlContrast";
            this.pnlContrast.Size = new System.Drawing.Size(446, 87);
            this.pnlContrast.TabIndex = 6;
            // 
            // ulblContrastValue
            // 
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.ulblContrastValue.Appearance = appearance3;
            this.ulblContrastValue.Location = new System.Drawing.Point(87, 58);
            this.ulblContrastValue.Name = "ulblContrastValue";
            this.ulblContrastValue.Size = new System.Drawing.Size(346, 19);
            this.ulblContrastValue.TabIndex = 12;
            this.ulblContrastValue.Text = "#";
            // 
            // trkbContrast
            // 
            this.trkbContrast.AutoSize = false;
            this.trkbContrast.LargeChange = 10;
            this.trkbContrast.Location = new System.Drawing.Point(87, 21);
            this.trkbContrast.Maximum = 100;
            this.trkbContrast.Minimum = -100;
            this.trkbContrast.Name = "trkbContrast";
            this.trkbContrast.Size = new System.Drawing.Size(346, 32);
            this.trkbContrast.TabIndex = 11;
            this.trkbContrast.TickFrequency = 10;
            this.trkbContrast.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trkbContrast.Scroll += new System.EventHandler(this.trkbContrast_Scroll);
            // 
            // ulblContrast
            // 
            appearance4.TextHAlignAsString = "Right";
            this.ulblContrast.Appearance = appearance4;
            this.ulblContrast.AutoSize = true;
            this.ulblContrast.Location = new System.Drawing.Point(31, 35);
            this.ulblContrast.Name = "ulblContrast";
            this.ulblContrast.Size = new System.Drawing.Size(50, 14);
            this.ulblContrast.TabIndex = 0;
            this.ulblContrast.Text = "Contrast:";
            // 
            // pnlHue
            // 
            this.pnlHue.Controls.Add(this.ulblHueValue);
            this.pnlHue.Controls.Add(this.trkbHue);
            this.pnlHue.Controls.Add(this.ulblHue);
            this.pnlHue.Location = new System.Drawing.Point(10, 245);
            this.pnlHue.Name = "pnlHue";
            this.pnlHue.Size = new System.Drawing.Size(446, 87);
            this.pnlHue.TabIndex = 7;
            // 
            // ulblHueValue
            // 
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Middle";
            this.ulblHueValue.Appearance = appearance5;
            this.ulblHueValue.Location = new System.Drawing.Point(87, 58);
            this.ulblHueValue.Name = "ulblHueValue";
            this.ulblHueValue.Size = new System.Drawing.Size(346, 19);
            this.ulblHueValue.TabIndex = 8;
            this.ulblHueValue.Text = "#";
            // 
            // trkbHue
            // 
            this.trkbHue.AutoSize = false;
            this.trkbHue.LargeChange = 10;
            this.trkbHue.Location = new System.Drawing.Point(87, 21);
            this.trkbHue.Maximum = 360;
            this.trkbHue.Minimum = -360;
            this.trkbHue.Name = "trkbHue";
            this.trkbHue.Size = new System.Drawing.Size(346, 32);
            this.trkbHue.TabIndex = 7;
            this.trkbHue.TickFrequency = 20;
            this.trkbHue.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trkbHue.Scroll += new System.EventHandler(this.trkbHue_Scroll);
            // 
            // ulblHue
            // 
            appearance6.TextHAlignAsString = "Right";
            this.ulblHue.Appearance = appearance6;
            this.ulblHue.AutoSize = true;
            this.ulblHue.Location = new System.Drawing.Point(55, 35);
            this.ulblHue.Name = "ulblHue";
            this.ulblHue.Size = new System.Drawing.Size(28, 14);
            this.ulblHue.TabIndex = 1;
            this.ulblHue.Text = "Hue:";
            // 
            // pnlSaturation
            // 
            this.pnlSaturation.Controls.Add(this.ulblSaturationValue);
            this.pnlSaturation.Controls.Add(this.trkbSaturation);
            this.pnlSaturation.Controls.Add(this.ulblStaturation);
            this.pnlSaturation.Location = new System.Drawing.Point(10, 245);
            this.pnlSaturation.Name = "pnlSaturation";
            this.pnlSaturation.Size = new System.Drawing.Size(446, 87);
            this.pnlSaturation.TabIndex = 8;
            // 
            // ulblSaturationValue
            // 
            appearance7.TextHAlignAsString = "Center";
            appearance7.TextVAlignAsString = "Middle";
            this.ulblSaturationValue.Appearance = appearance7;
            this.ulblSaturationValue.Location = new System.Drawing.Point(87, 58);
            this.ulblSaturationValue.Name = "ulblSaturationValue";
            this.ulblSaturationValue.Size = new System.Drawing.Size(346, 19);
            this.ulblSaturationValue.TabIndex = 6;
            this.ulblSaturationValue.Text = "#";
            // 
            // trkbSaturation
            // 
            this.trkbSaturation.AutoSize = false;
            this.trkbSaturation.LargeChange = 10;
            this.trkbSaturation.Location = new System.Drawing.Point(87, 21);
            this.trkbSaturation.Maximum = 100;
            this.trkbSaturation.Minimum = -100;
            this.trkbSaturation.Name = "trkbSaturation";
            this.trkbSaturation.Size = new System.Drawing.Size(346, 32);
            this.trkbSaturation.TabIndex = 5;
            this.trkbSaturation.TickFrequency = 10;
            this.trkbSaturation.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trkbSaturation.Scroll += new System.EventHandler(this.trkbSaturation_Scroll);
            // 
            // ulblStaturation
            // 
            appearance8.TextHAlignAsString = "Right";
            this.ulblStaturation.Appearance = appearance8;
            this.ulblStaturation.AutoSize = true;
            this.ulblStaturation.Location = new System.Drawing.Point(24, 35);
            this.ulblStaturation.Name = "ulblStaturation";
            this.ulblStaturation.Size = new System.Drawing.Size(59, 14);
            this.ulblStaturation.TabIndex = 1;
            this.ulblStaturation.Text = "Saturation:";
            // 
            // pnlGamma
            // 
            this.pnlGamma.Controls.Add(this.ulblGammaValue);
            this.pnlGamma.Controls.Add(this.trkbGamma);
            this.pnlGamma.Controls.Add(this.ulblGamma);
            this.pnlGamma.Location = new System.Drawing.Point(10, 245);
            this.pnlGamma.Name = "pnlGamma";
            this.pnlGamma.Size = new System.Drawing.Size(446, 87);
            this.pnlGamma.TabIndex = 9;
            // 
            // ulblGammaValue
            // 
            appearance9.TextHAlignAsString = "Center";
            appearance9.TextVAlignAsString = "Middle";
            this.ulblGammaValue.Appearance = appearance9;
            this.ulblGammaValue.Location = new System.Drawing.Point(87, 58);
            this.ulblGammaValue.Name = "ulblGammaValue";
            this.ulblGammaValue.Size = new System.Drawing.Size(346, 19);
            this.ulblGammaValue.TabIndex = 4;
            this.ulblGammaValue.Text = "#";
            // 
            // trkbGamma
            // 
            this.trkbGamma.AutoSize = false;
            this.trkbGamma.LargeChange = 10;
            this.trkbGamma.Location = new System.Drawing.Point(87, 21);
            this.trkbGamma.Maximum = 500;
            this.trkbGamma.Minimum = 10;
            this.trkbGamma.Name = "trkbGamma";
            this.trkbGamma.Size = new System.Drawing.Size(346, 32);
            this.trkbGamma.TabIndex = 3;
            this.trkbGamma.TickFrequency = 10;
            this.trkbGamma.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trkbGamma.Value = 10;
            this.trkbGamma.ValueChanged += new System.EventHandler(this.trkbGamma_ValueChanged);
            this.trkbGamma.Scroll += new System.EventHandler(this.trkbGamma_Scroll);
            // 
            // ulblGamma
            // 
            appearance10.TextHAlignAsString = "Right";
            this.ulblGamma.Appearance = appearance10;
            this.ulblGamma.AutoSize = true;
            this.ulblGamma.Location = new System.Drawing.Point(35, 35);
            this.ulblGamma.Name = "ulblGamma";
            this.ulblGamma.Size = new System.Drawing.Size(48, 14);
            this.ulblGamma.TabIndex = 1;
            this.ulblGamma.Text = "Gamma:";
            // 
            // pnlSharpen
            // 
            this.pnlSharpen.Controls.Add(this.ulblSharpenValue);
            this.pnlSharpen.Controls.Add(this.ulblSharpen);
            this.pnlSharpen.Controls.Add(this.trkbSharpen);
            this.pnlSharpen.Location = new System.Drawing.Point(10, 245);
            this.pnlSharpen.Name = "pnlSharpen";
            this.pnlSharpen.Size = new System.Drawing.Size(446, 87);
            this.pnlSharpen.TabIndex = 10;
            // 
            // ulblSharpenValue
            // 
            appearance11.TextHAlignAsString = "Center";
            appearance11.TextVAlignAsString = "Middle";
            this.ulblSharpenValue.Appearance = appearance11;
            this.ulblSharpenValue.Location = new System.Drawing.Point(87, 59);
            this.ulblSharpenValue.Name = "ulblSharpenValue";
            this.ulblSharpenValue.Size = new System.Drawing.Size(346, 19);
            this.ulblSharpenValue.TabIndex = 5;
            this.ulblSharpenValue.Text = "#";
            // 
            // ulblSharpen
            // 
            appearance12.TextHAlignAsString = "Right";
            this.ulblSharpen.Appearance = appearance12;
            this.ulblSharpen.AutoSize = true;
            this.ulblSharpen.Location = new System.Drawing.Point(33, 35);
            this.ulblSharpen.Name = "ulblSharpen";
            this.ulblSharpen.Size = new System.Drawing.Size(50, 14);
            this.ulblSharpen.TabIndex = 1;
            this.ulblSharpen.Text = "Sharpen:";
            // 
            // trkbSharpen
            // 
            this.trkbSharpen.AutoSize = false;
            this.trkbSharpen.LargeChange = 10;
            this.trkbSharpen.Location = new System.Drawing.Point(87, 21);
            this.trkbSharpen.Maximum = 100;
            this.trkbSharpen.Minimum = -100;
            this.trkbSharpen.Name = "trkbSharpen";
            this.trkbSharpen.Size = new System.Drawing.Size(346, 32);
            this.trkbSharpen.TabIndex = 2;
            this.trkbSharpen.TickFrequency = 10;
            this.trkbSharpen.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trkbSharpen.Scroll += new System.EventHandler(this.trkbSharpen_Scroll);
            // 
            // pnlHalfTone
            // 
            this.pnlHalfTone.Controls.Add(this.uneDimension);
            this.pnlHalfTone.Controls.Add(this.ulblDimension);
            this.pnlHalfTone.Controls.Add(this.uneHalftoneAngle);
            this.pnlHalfTone.Controls.Add(this.ulblHalftoneAngle);
            this.pnlHalfTone.Controls.Add(this.ucmbHalftoneType);
            this.pnlHalfTone.Controls.Add(this.ulblHalftoneType);
            this.pnlHalfTone.Location = new System.Drawing.Point(10, 245);
            this.pnlHalfTone.Name = "pnlHalfTone";
            this.pnlHalfTone.Size = new System.Drawing.Size(446, 87);
            this.pnlHalfTone.TabIndex = 11;
            // 
            // uneDimension
            // 
            this.uneDimension.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.uneDimension.Location = new System.Drawing.Point(90, 61);
            this.uneDimension.MaskInput = "-nnn";
            this.uneDimension.MaxValue = 100;
            this.uneDimension.MinValue = 2;
            this.uneDimension.Name = "uneDimension";
            this.uneDimension.PromptChar = ' ';
            this.uneDimension.Size = new System.Drawing.Size(73, 21);
            this.uneDimension.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.uneDimension.TabIndex = 5;
            this.uneDimension.Value = 2;
            this.uneDimension.ValueChanged += new System.EventHandler(this.uneDimension_ValueChanged);
            // 
            // ulblDimension
            // 
            appearance13.TextHAlignAsString = "Right";
            this.ulblDimension.Appearance = appearance13;
            this.ulblDimension.AutoSize = true;
            this.ulblDimension.Location = new System.Drawing.Point(20, 65);
            this.ulblDimension.Name = "ulblDimension";
            this.ulblDimension.Size = new System.Drawing.Size(61, 14);
            this.ulblDimension.TabIndex = 4;
            this.ulblDimension.Text = "Dimension:";
            // 
            // uneHalftoneAngle
            // 
            this.uneHalftoneAngle.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.uneHalftoneAngle.Location = new System.Drawing.Point(90, 34);
            this.uneHalftoneAngle.MaskInput = "-nnn";
            this.uneHalftoneAngle.MaxValue = 360;
            this.uneHalftoneAngle.MinValue = -360;
            this.uneHalftoneAngle.Name = "uneHalftoneAngle";
            this.uneHalftoneAngle.PromptChar = ' ';
            this.uneHalftoneAngle.Size = new System.Drawing.Size(73, 21);
            this.uneHalftoneAngle.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.uneHalftoneAngle.TabIndex = 3;
            this.uneHalftoneAngle.ValueChanged += new System.EventHandler(this.uneHalftoneAngle_ValueChanged);
            // 
            // ulblHalftoneAngle
            // 
            appearance14.TextHAlignAsString = "Right";
            this.ulblHalftoneAngle.Appearance = appearance14;
            this.ulblHalftoneAngle.AutoSize = true;
            this.ulblHalftoneAngle.Location = new System.Drawing.Point(47, 38);
            this.ulblHalftoneAngle.Name = "ulblHalftoneAngle";
            this.ulblHalftoneAngle.Size = new System.Drawing.Size(36, 14);
            this.ulblHalftoneAngle.TabIndex = 2;
            this.ulblHalftoneAngle.Text = "Angle:";
            // 
            // ucmbHalftoneType
            // 
            this.ucmbHalftoneType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbHalftoneType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbHalftoneType.Location = new System.Drawing.Point(89, 7);
            this.ucmbHalftoneType.Name = "ucmbHalftoneType";
            this.ucmbHalftoneType.Size = new System.Drawing.Size(144, 21);
            this.ucmbHalftoneType.TabIndex = 1;
            this.ucmbHalftoneType.SelectionChangeCommitted += new System.EventHandler(this.ucmbHalftoneType_SelectionChangeCommitted);
            // 
            // ulblHalftoneType
            // 
            appearance15.TextHAlignAsString = "Right";
            this.ulblHalftoneType.Appearance = appearance15;
            this.ulblHalftoneType.AutoSize = true;
            this.ulblHalftoneType.Location = new System.Drawing.Point(50, 10);
            this.ulblHalftoneType.Name = "ulblHalftoneType";
            this.ulblHalftoneType.Size = new System.Drawing.Size(33, 14);
            this.ulblHalftoneType.TabIndex = 0;
            this.ulblHalftoneType.Text = "Type:";
            // 
            // frmEffectDialog
            // 
            this.AcceptButton = this.ubtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(466, 382);
            this.Controls.Add(this.ubtnHelp);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ugpbxSeparator);
            this.Controls.Add(this.tblpnlPreview);
            this.Controls.Add(this.pnlSaturation);
            this.Controls.Add(this.pnlSharpen);
            this.Controls.Add(this.pnlGamma);
            this.Controls.Add(this.pnlHue);
            this.Controls.Add(this.pnlBrightness);
            this.Controls.Add(this.pnlContrast);
            this.Controls.Add(this.pnlHalfTone);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEffectDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Preview";
            this.Load += new System.EventHandler(this.frmEffectDialog_Load);
            this.tblpnlPreview.ResumeLayout(false);
            this.tblpnlPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxSeparator)).EndInit();
            this.pnlBrightness.ResumeLayout(false);
            this.pnlBrightness.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbBrightness)).EndInit();
            this.pnlContrast.ResumeLayout(false);
            this.pnlContrast.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbContrast)).EndInit();
            this.pnlHue.ResumeLayout(false);
            this.pnlHue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbHue)).EndInit();
            this.pnlSaturation.ResumeLayout(false);
            this.pnlSaturation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbSaturation)).EndInit();
            this.pnlGamma.ResumeLayout(false);
            this.pnlGamma.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbGamma)).EndInit();
            this.pnlSharpen.ResumeLayout(false);
            this.pnlSharpen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbSharpen)).EndInit();
            this.pnlHalfTone.ResumeLayout(false);
            this.pnlHalfTone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneDimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHalftoneAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbHalftoneType)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
