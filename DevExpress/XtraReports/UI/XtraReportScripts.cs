/*
 * Completes the top-level report script set with five handlers tied by EventScript to XtraReport
 * events. They cover filling empty space, print progress, and three points in the parameters
 * request: before show, value changed and submit. The class also inherits the XtraReportBase
 * handlers and the hidden band overrides, so one scripts object holds all of them. Each property
 * just stores and returns a string. Its attributes make it editable in the script editor, visible
 * in the property grid and serialized with the report.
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
	/// Shares its display-name resource key with XtraReportBaseScripts.
	/// </summary>
	[DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.XtraReportScripts")]
	public class XtraReportScripts : XtraReportBaseScripts {
		/// <summary>
		/// Private storage for the parameter and progress handlers. All start empty, matching
		/// DefaultValue(""), so handlers that are never set stay at their default.
		/// </summary>
		string
			printProgress = string.Empty,
			parametersRequestBeforeShow = string.Empty,
			parametersRequestValueChanged = string.Empty,
			parametersRequestSubmit = string.Empty;
		/// <summary>
		/// Protected, unlike the four fields above, so a derived class can read or replace the
		/// fill-empty-space script directly.
		/// </summary>
		protected string fillEmptySpace = string.Empty;
		/// <summary>
		/// The constructor is internal and chains through XtraReportBaseScripts and BandScripts to
		/// the control-based base constructor.
		/// </summary>
		internal XtraReportScripts(XRControl control) : base(control) { }
		/// <summary>
		/// EventScript names XtraReport rather than XtraReportBase, so this handler binds to an
		/// event of the report type itself rather than one of the base events inherited above.
		/// </summary>
		[
		Description("Gets or sets the name of the script used to handle the XtraReport.FillEmptySpace event."),
		DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.XtraReportScripts.OnFillEmptySpace"),
		DefaultValue(""),
		EditorAttribute("DevExpress.XtraReports.Design.ScriptEditor,DevExpress.XtraReports.v11.1.Extensions", typeof(UITypeEditor)),
		NotifyParentProperty(true),
		XtraSerializableProperty,
		EventScript(typeof(XtraReport), "FillEmptySpace"),
		Browsable(true),
		EditorBrowsable(EditorBrowsableState.Always)]
		public string OnFillEmptySpace {
			get { return fillEmptySpace; }
			set { fillEmptySpace = value; }
		}
		[
		Description("Gets or sets the name of the script used to handle the XtraReport.PrintProgress event."),
		DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.XtraReportScripts.OnPrintProgress"),
		DefaultValue(""),
		EditorAttribute("DevExpress.XtraReports.Design.ScriptEditor,DevExpress.XtraReports.v11.1.Extensions", typeof(UITypeEditor)),
		NotifyParentProperty(true),
		XtraSerializableProperty,
		EventScript(typeof(XtraReport), "PrintProgress"),
		Browsable(true),
		EditorBrowsable(EditorBrowsableState.Always)]
		public string OnPrintProgress {
			get { return printProgress; }
			set { printProgress = value; }
		}
		/// <summary>
		/// The three parameters-request handlers follow the same pattern. Each binds to a separate
		/// XtraReport event, so a name set on one doesn't affect the other two.
		/// </summary>
		[
		Description("Gets or sets the name of the script used to handle the XtraReport.ParametersRequestBeforeShow event."),
		DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.XtraReportScripts.OnParametersRequestBeforeShow"),
		DefaultValue(""),
		EditorAttribute("DevExpress.XtraReports.Design.ScriptEditor,DevExpress.XtraReports.v11.1.Extensions", typeof(UITypeEditor)),
		NotifyParentProperty(true),
		XtraSerializableProperty,
		EventScript(typeof(XtraReport), "ParametersRequestBeforeShow"),
		Browsable(true),
		EditorBrowsable(EditorBrowsableState.Always)]
		public string OnParametersRequestBeforeShow {
			get { return parametersRequestBeforeShow; }
			set { parametersRequestBeforeShow = value; }
		}
		[
		Description("Gets or sets the name of the script used to handle the XtraReport.ParametersRequestValueChanged event."),
		DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.XtraReportScripts.OnParametersRequestValueChanged"),
		DefaultValue(""),
		EditorAttribute("DevExpress.XtraReports.Design.ScriptEditor,DevExpress.XtraReports.v11.1.Extensions", typeof(UITypeEditor)),
		NotifyParentProperty(true),
		XtraSerializableProperty,
		EventScript(typeof(XtraReport), "ParametersRequestValueChanged"),
		Browsable(true),
		EditorBrowsable(EditorBrowsableState.Always)]
		public string OnParametersRequestValueChanged {
			get { return parametersRequestValueChanged; }
			set { parametersRequestValueChanged = value; }
		}
		[
		Description("Gets or sets the name of the script used to handle the XtraReport.ParametersRequestSubmit event."),
		DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.XtraReportScripts.OnParametersRequestSubmit"),
		DefaultValue(""),
		EditorAttribute("DevExpress.XtraReports.Design.ScriptEditor,DevExpress.XtraReports.v11.1.Extensions", typeof(UITypeEditor)),
		NotifyParentProperty(true),
		XtraSerializableProperty,
		EventScript(typeof(XtraReport), "ParametersRequestSubmit"),
		Browsable(true),
		EditorBrowsable(EditorBrowsableState.Always)]
		public string OnParametersRequestSubmit {
			get { return parametersRequestSubmit; }
			set { parametersRequestSubmit = value; }
		}
	}
}
