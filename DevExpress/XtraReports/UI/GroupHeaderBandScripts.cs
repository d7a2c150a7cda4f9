/*
 * Extends the band script set with three handlers that a group header can carry for sorting by
 * summary: get-result, reset and row-changed. Each is a plain string property whose EventScript
 * attribute ties it to the GroupHeaderBand event of the same name. Unlike the hidden overrides in
 * BandScripts, these are browsable, listed by IntelliSense and serialized. Values are stored and
 * returned as given, with no validation.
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
	[DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.GroupHeaderBandScripts")]
	public class GroupHeaderBandScripts : BandScripts {
		/// <summary>
		/// All three start empty, matching their DefaultValue(""), so handlers that are never set
		/// stay at their default.
		/// </summary>
		string sortingSummaryGetResult = string.Empty,
			sortingSummaryReset = string.Empty,
			sortingSummaryRowChanged = string.Empty;
		/// <summary>
		/// The constructor is internal and passes the control to BandScripts, so the hidden,
		/// write-ignoring overrides inherited from it still apply to a group header.
		/// </summary>
		internal GroupHeaderBandScripts(XRControl control) : base(control) { }
		/// <summary>
		/// NotifyParentProperty(true) makes the property grid refresh the parent scripts object
		/// when this name changes. Browsable(true) and EditorBrowsable(Always) make these
		/// properties show in the grid and IntelliSense, unlike the hidden overrides inherited from
		/// BandScripts.
		/// </summary>
		[
		DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.GroupHeaderBandScripts.OnSortingSummaryGetResult"),
		DefaultValue(""),
		EditorAttribute("DevExpress.XtraReports.Design.ScriptEditor,DevExpress.XtraReports.v11.1.Extensions", typeof(UITypeEditor)),
		NotifyParentProperty(true),
		XtraSerializableProperty,
		EventScript(typeof(GroupHeaderBand), "SortingSummaryGetResult"),
		Browsable(true),
		EditorBrowsable(EditorBrowsableState.Always)]
		public string OnSortingSummaryGetResult {
			get { return sortingSummaryGetResult; }
			set { sortingSummaryGetResult = value; }
		}
		[
		DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.GroupHeaderBandScripts.OnSortingSummaryReset"),
		DefaultValue(""),
		EditorAttribute("DevExpress.XtraReports.Design.ScriptEditor,DevExpress.XtraReports.v11.1.Extensions", typeof(UITypeEditor)),
		NotifyParentProperty(true),
		XtraSerializableProperty,
		EventScript(typeof(GroupHeaderBand), "SortingSummaryReset"),
		Browsable(true),
		EditorBrowsable(EditorBrowsableState.Always)]
		public string OnSortingSummaryReset {
			get { return sortingSummaryReset; }
			set { sortingSummaryReset = value; }
		}
		[
		DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.GroupHeaderBandScripts.OnSortingSummaryRowChanged"),
		DefaultValue(""),
		EditorAttribute("DevExpress.XtraReports.Design.ScriptEditor,DevExpress.XtraReports.v11.1.Extensions", typeof(UITypeEditor)),
		NotifyParentProperty(true),
		XtraSerializableProperty,
		EventScript(typeof(GroupHeaderBand), "SortingSummaryRowChanged"),
		Browsable(true),
		EditorBrowsable(EditorBrowsableState.Always)]
		public string OnSortingSummaryRowChanged {
			get { return sortingSummaryRowChanged; }
			set { sortingSummaryRowChanged = value; }
		}
	}
}
