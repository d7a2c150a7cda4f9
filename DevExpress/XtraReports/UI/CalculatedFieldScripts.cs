/*
 * Holds the script name bound to a calculated field's GetValue event, and reports which script
 * language and component name apply to it. The language follows the owning report, and the stored
 * name is read and written by the serializer and edited in the designer's script editor.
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
	[DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.CalculatedFieldScripts"),
	TypeConverter(typeof(LocalizableObjectConverter))]
	public class CalculatedFieldScripts : XRScriptsBase {
		/// <summary>
		/// Starts empty to match DefaultValue(""), so an unassigned handler counts as the default
		/// value.
		/// </summary>
		string getValue = string.Empty;
		CalculatedField CalculatedField { get { return (CalculatedField)component; } }
		internal override ScriptLanguage ScriptLanguage {
			get {
				// With no calculated field attached, C# is used. Otherwise the report's own script
				// language decides, unlike XRSummaryEvents, which is fixed to C#.
				if(CalculatedField == null) return ScriptLanguage.CSharp;
				else return CalculatedField.Report.GetScriptLanguage();
			}
		}
		internal override string ComponentName {
			get { return CalculatedField.Name; }
		}
		public CalculatedFieldScripts(CalculatedField calculatedField) : base(calculatedField) { }
		[
		Description("Gets or sets the name of the script used to handle the CalculatedField.GetValue event."),
		DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.XtraReports.UI.CalculatedFieldScripts.OnGetValue"),
		DefaultValue(""),
		NotifyParentProperty(true),
		EditorAttribute("DevExpress.XtraReports.Design.ScriptEditor,DevExpress.XtraReports.v11.1.Extensions", typeof(UITypeEditor)),
		XtraSerializableProperty,
		EventScript(typeof(CalculatedField), "GetValue")]
		public string OnGetValue {
			get { return getValue; }
			set { getValue = value; }
		}
	}
}
