/*
 * Holds the script names for a summary's row-changed, get-result and reset steps. Unlike the
 * event-based script holders, these properties use MethodScript against XRSummary.EventMethods,
 * the language is fixed to C#, and the component name is empty. XRSummaryScripts adds no members
 * and only swaps the type converter, so the property grid can expand it.
 */
using DevExpress.XtraReports.Scripts;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Serialization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Expressions;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Utils.Serializing;
using DevExpress.Utils.Design;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.UI {
	[TypeConverter(typeof(UniversalTypeConverterEx))]
	public class XRSummaryEvents : XRScriptsBase {
		/// <summary>
		/// Fixed to C#; no report is consulted, whereas CalculatedFieldScripts asks the owning
		/// report for its script language.
		/// </summary>
		internal override ScriptLanguage ScriptLanguage {
			get {
				return ScriptLanguage.CSharp;
			}
		}
		/// <summary>
		/// Returns an empty name, because this holder reports no component of its own.
		/// </summary>
		internal override string ComponentName {
			get { return string.Empty; }
		}
		/// <summary>
		/// Each field starts empty to match its DefaultValue("").
		/// </summary>
		string rowChanged = string.Empty,
			getResult = string.Empty,
			reset = string.Empty;
		[
		DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.XRSummaryEvents.OnRowChanged"),
		DefaultValue(""),
		NotifyParentProperty(true),
		EditorAttribute("DevExpress.XtraReports.Design.ScriptEditor,DevExpress.XtraReports.v11.1.Extensions", typeof(UITypeEditor)),
		XtraSerializableProperty,
		MethodScript(typeof(XRSummary.EventMethods), "RowChanged")]
		public string OnRowChanged {
			get { return rowChanged; }
			set { rowChanged = value; }
		}
		[
		DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.XRSummaryEvents.OnGetResult"),
		DefaultValue(""),
		NotifyParentProperty(true),
		EditorAttribute("DevExpress.XtraReports.Design.ScriptEditor,DevExpress.XtraReports.v11.1.Extensions", typeof(UITypeEditor)),
		XtraSerializableProperty,
		MethodScript(typeof(XRSummary.EventMethods), "GetResult")]
		public string OnGetResult {
			get { return getResult; }
			set { getResult = value; }
		}
		[
		DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.XRSummaryEvents.OnReset"),
		DefaultValue(""),
		NotifyParentProperty(true),
		EditorAttribute("DevExpress.XtraReports.Design.ScriptEditor,DevExpress.XtraReports.v11.1.Extensions", typeof(UITypeEditor)),
		XtraSerializableProperty,
		MethodScript(typeof(XRSummary.EventMethods), "Reset")]
		public string OnReset {
			get { return reset; }
			set { reset = value; }
		}
	}
	/// <summary>
	/// Only the converter differs from XRSummaryEvents: ExpandableObjectConverter lets the property
	/// grid show the three handler properties as child rows.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class XRSummaryScripts : XRSummaryEvents {	}
}
