/*
 * Defines the script holders for bands, which expose fewer handlers than a general control does.
 * TruncatedControlScripts overrides ten of the XRControlScripts event properties. Each getter
 * returns an inherited member, each setter drops whatever is assigned, and the attributes hide the
 * property from XtraSerialization, designer code generation, the property grid and IntelliSense.
 * BandScripts builds on that class and hides three more properties. Script names for these events
 * therefore can't be stored through these types. Subclasses such as the group-header and report
 * scripts add the handlers that bands do carry.
 */
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Utils.Serializing;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Serialization;
using DevExpress.XtraReports.Scripts;
using System.Drawing.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Expressions;
using DevExpress.XtraPrinting.Native;
using DevExpress.Utils.Design;

namespace DevExpress.XtraReports.UI {
	/// <summary>
	/// Each override here reads an inherited member and ignores writes. Whatever that member
	/// already holds is still returned, but nothing assigned through the property reaches it.
	/// </summary>
	public class TruncatedControlScripts : XRControlScripts {
		[XtraSerializableProperty(XtraSerializationVisibility.Hidden)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override string OnDraw {
			get { return draw; }
			// An empty setter means an assignment such as OnDraw = "Handler" raises no error, and
			// the getter keeps returning the earlier value.
			set { }
		}
		[XtraSerializableProperty(XtraSerializationVisibility.Hidden)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override string OnHtmlItemCreated {
			get { return htmlItemCreated; }
			set { }
		}
		[XtraSerializableProperty(XtraSerializationVisibility.Hidden)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override string OnPreviewClick {
			get { return previewClick; }
			set { }
		}
		[XtraSerializableProperty(XtraSerializationVisibility.Hidden)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override string OnPreviewDoubleClick {
			get { return previewDoubleClick; }
			set { }
		}
		[XtraSerializableProperty(XtraSerializationVisibility.Hidden)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override string OnPreviewMouseDown {
			get { return previewMouseDown; }
			set { }
		}
		[XtraSerializableProperty(XtraSerializationVisibility.Hidden)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override string OnPreviewMouseMove {
			get { return previewMouseMove; }
			set { }
		}
		[XtraSerializableProperty(XtraSerializationVisibility.Hidden)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override string OnPreviewMouseUp {
			get { return previewMouseUp; }
			set { }
		}
		[XtraSerializableProperty(XtraSerializationVisibility.Hidden)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override string OnSizeChanged {
			get { return sizeChanged; }
			set { }
		}
		[XtraSerializableProperty(XtraSerializationVisibility.Hidden)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override string OnTextChanged {
			get { return textChanged; }
			set { }
		}
		[XtraSerializableProperty(XtraSerializationVisibility.Hidden)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override string OnEvaluateBinding {
			get { return evaluateBinding; }
			set { }
		}
		/// <summary>
		/// The constructor is internal, so only code in this assembly can create the truncated set.
		/// It passes the owning control straight to the base.
		/// </summary>
		internal TruncatedControlScripts(XRControl control) : base(control) { }
	}
	[DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.BandScripts")]
	public class BandScripts : TruncatedControlScripts {
		/// <summary>
		/// Same pattern as the overrides above: the inherited locationChanged value is returned and
		/// writes are dropped.
		/// </summary>
		[XtraSerializableProperty(XtraSerializationVisibility.Hidden)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override string OnLocationChanged {
			get { return locationChanged; }
			set { }
		}
		[XtraSerializableProperty(XtraSerializationVisibility.Hidden)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override string OnParentChanged {
			get { return parentChanged; }
			set { }
		}
		[XtraSerializableProperty(XtraSerializationVisibility.Hidden)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override string OnPrintOnPage {
			get { return parentChanged; }
			set { }
		}
		/// <summary>
		/// The constructor is internal; GroupHeaderBandScripts and XtraReportBaseScripts chain to
		/// it.
		/// </summary>
		internal BandScripts(XRControl control) : base(control) { }
	}
}
