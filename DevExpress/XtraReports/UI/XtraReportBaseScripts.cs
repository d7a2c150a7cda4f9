/*
 * Adds the XtraReportBase-level handlers on top of the band script set: data source demanded, band
 * height changed and data source row changed. Each is a stored string that EventScript links to
 * the XtraReportBase event of the same name, and each is browsable and serialized. The handlers
 * hidden by BandScripts stay hidden. XtraReportScripts derives from this class and reuses its
 * protected fields.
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
	/// Uses the same display-name resource key as XtraReportScripts, so both classes appear under
	/// one name in the designer.
	/// </summary>
	[DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.XtraReportScripts")]
	public class XtraReportBaseScripts : BandScripts {
		/// <summary>
		/// These fields are protected so derived script classes can read or set them directly. Both
		/// start empty to match DefaultValue("").
		/// </summary>
		protected string
			bandHeightChanged = string.Empty,
			dataSourceRowChanged = string.Empty;
		/// <summary>
		/// Private, unlike the two fields above, so subclasses reach it only through
		/// OnDataSourceDemanded.
		/// </summary>
		string dataSourceDemanded = string.Empty;
		/// <summary>
		/// The constructor is internal; the control is passed up through BandScripts to the
		/// control-based base.
		/// </summary>
		internal XtraReportBaseScripts(XRControl control) : base(control) { }
		/// <summary>
		/// Bound to XtraReportBase.DataSourceDemanded, serialized like the other handlers here.
		/// </summary>
		[
		DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.XtraReportScripts.OnDataSourceDemanded"),
		DefaultValue(""),
		EditorAttribute("DevExpress.XtraReports.Design.ScriptEditor,DevExpress.XtraReports.v11.1.Extensions", typeof(UITypeEditor)),
		NotifyParentProperty(true),
		XtraSerializableProperty,
		EventScript(typeof(XtraReportBase), "DataSourceDemanded"),
		Browsable(true),
		EditorBrowsable(EditorBrowsableState.Always)]
		public string OnDataSourceDemanded {
			get { return dataSourceDemanded; }
			set { dataSourceDemanded = value; }
		}
		[
		Description("Gets or sets the name of the script used to handle the XtraReportBase.BandHeightChanged event."),
		DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.XtraReportScripts.OnBandHeightChanged"),
		DefaultValue(""),
		EditorAttribute("DevExpress.XtraReports.Design.ScriptEditor,DevExpress.XtraReports.v11.1.Extensions", typeof(UITypeEditor)),
		NotifyParentProperty(true),
		XtraSerializableProperty,
		EventScript(typeof(XtraReportBase), "BandHeightChanged"),
		Browsable(true),
		EditorBrowsable(EditorBrowsableState.Always)]
		public string OnBandHeightChanged {
			// Any string, including null, is stored and returned unchanged. Only the empty string
			// equals the declared default.
			get { return bandHeightChanged; }
			set { bandHeightChanged = value; }
		}
		[
		Description("Gets or sets the name of the script used to handle the XtraReportBase.DataSourceRowChanged event."),
		DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.XtraReportScripts.OnDataSourceRowChanged"),
		DefaultValue(""),
		EditorAttribute("DevExpress.XtraReports.Design.ScriptEditor,DevExpress.XtraReports.v11.1.Extensions", typeof(UITypeEditor)),
		NotifyParentProperty(true),
		XtraSerializableProperty,
		EventScript(typeof(XtraReportBase), "DataSourceRowChanged"),
		Browsable(true),
		EditorBrowsable(EditorBrowsableState.Always)]
		public string OnDataSourceRowChanged {
			get { return dataSourceRowChanged; }
			set { dataSourceRowChanged = value; }
		}
	}
}
