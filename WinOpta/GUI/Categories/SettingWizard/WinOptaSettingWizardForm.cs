using System;
using System.Collections.Generic;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;
using WinOpta.Classes.Categories.SettingWizard;

namespace WinOpta.GUI.Categories.SettingWizard {
    /// <summary>
    /// The setting wizard's questions, one row each with Yes / Maybe / No: "Performance" (does the
    /// user want the fastest settings) and one per service the service controller lists (does the
    /// user need it). A row starts at its stored answer; the Performance row, unanswered, at Yes
    /// (the wizard's reading of no answer). Service rows left without an answer are not saved.
    /// OK saves the answers (Save also hands the service and performance answers to the categories
    /// as recommendations) and the wizard's version, which the tray compares to show it again.
    /// </summary>
    public class WinOptaSettingWizardForm : DevExpress.XtraEditors.XtraForm {
        private WinOptaSettingWizard m_Wizard;
        private FlowLayoutPanel m_Questions = new FlowLayoutPanel();
        private FlowLayoutPanel m_Bottom = new FlowLayoutPanel();
        private Button m_Ok = new Button();
        private Button m_Cancel = new Button();
        // Yes, Maybe and No of each question, in the order of WinOptaAnswer.
        private Dictionary<string, RadioButton[]> m_Rows = new Dictionary<string, RadioButton[]>();

        public WinOptaSettingWizardForm() {
            Text = WinOptaTray.ApplicationNameWithYear + " - " + WinOptaTray.Language.GetEntry("WinOpta.SettingWizard.Header");
            Size = new Size(760, 520);
            StartPosition = FormStartPosition.CenterScreen;
            m_Questions.Dock = DockStyle.Fill;
            m_Questions.FlowDirection = FlowDirection.TopDown;
            m_Questions.WrapContents = false;
            m_Questions.AutoScroll = true;
            m_Bottom.Dock = DockStyle.Bottom;
            m_Bottom.Height = 36;
            m_Bottom.FlowDirection = FlowDirection.RightToLeft;
            m_Ok.Text = WinOptaTray.Language.GetEntry("WinOpta.Settings.Ok");
            m_Ok.Click += new EventHandler(Ok_Click);
            m_Cancel.Text = WinOptaTray.Language.GetEntry("WinOpta.Settings.Cancel");
            m_Cancel.Click += (s, e) => Close();
            m_Bottom.Controls.Add(m_Cancel);
            m_Bottom.Controls.Add(m_Ok);
            Controls.Add(m_Questions);
            Controls.Add(m_Bottom);
            AcceptButton = m_Ok;
            CancelButton = m_Cancel;
        }

        /// <summary>
        /// At the first start no other window of the program is open, so the wizard shows in the
        /// taskbar.
        /// </summary>
        public bool FirstStart {
            set { ShowInTaskbar = value; }
        }

        public void Link(WinOptaSettingWizard wizard) {
            m_Wizard = wizard;
            AddQuestion(WinOptaSettingWizard.PerformanceQuestion, WinOptaTray.Language.GetEntry("WinOpta.SettingWizard.Performance"));
            foreach (ServiceController service in ServiceController.GetServices()) {
                AddQuestion(service.ServiceName, string.Format(WinOptaTray.Language.GetEntry("WinOpta.SettingWizard.Service"), service.DisplayName));
            }
        }

        private void AddQuestion(string name, string text) {
            FlowLayoutPanel row = new FlowLayoutPanel();
            row.AutoSize = true;
            row.WrapContents = false;
            Label question = new Label();
            question.Text = text;
            question.Width = 420;
            question.AutoEllipsis = true;
            question.TextAlign = ContentAlignment.MiddleLeft;
            row.Controls.Add(question);

            RadioButton[] answers = new RadioButton[3];
            string[] keys = { "WinOpta.SettingWizard.Yes", "WinOpta.SettingWizard.Maybe", "WinOpta.SettingWizard.No" };
            for (int i = 0; i < answers.Length; i++) {
                answers[i] = new RadioButton();
                answers[i].Text = WinOptaTray.Language.GetEntry(keys[i]);
                answers[i].Width = 80;
                row.Controls.Add(answers[i]);
            }

            WinOptaAnswer answer;
            if (m_Wizard.Answers.TryGetValue(name, out answer))
                answers[(int)answer].Checked = true;
            else if (name == WinOptaSettingWizard.PerformanceQuestion)
                answers[(int)WinOptaAnswer.Yes].Checked = true;

            m_Rows[name] = answers;
            m_Questions.Controls.Add(row);
        }

        private void Ok_Click(object sender, EventArgs e) {
            foreach (KeyValuePair<string, RadioButton[]> row in m_Rows) {
                for (int i = 0; i < row.Value.Length; i++) {
                    if (row.Value[i].Checked)
                        m_Wizard.Answers[row.Key] = (WinOptaAnswer)i;
                }
            }
            m_Wizard.Save();
            WinOptaTray.SettingsKeeper.SetEntry("SettingWizardVersion", m_Wizard.SettingWizardVersion);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
