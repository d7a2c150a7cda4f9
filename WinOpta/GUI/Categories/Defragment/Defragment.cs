/*
 * Hosts the defragmentation controller component and handles its start, end and shutdown. On load
 * the component is handed to ControllerAcceptor, and its DefragmentationEnd event is relayed
 * through this form's public DefragmentationEnd field. When the form closes, a running job either
 * prompts the user or, after EndDefragmentation, is stopped silently. In both cases the component
 * is stopped and detached. The language subscription and the component link are released only in
 * FormClosed.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using JetDriveMini.DefragCore.Controller;
using Renderers;
using Vista_Api;
using WinOpta.Classes;

namespace WinOpta.GUI.Categories.Defragment
{
    public partial class Defragment : XtraForm
    {
        public EventHandler DefragmentationEnd;

        private bool closingFromOutside = false;
        private bool ssdExists;

        public Defragment(bool ssdExist)
        {
            // Must be assigned before InitializeComponent, because it passes ssdExists to the
            // DefragControllerGuiComponent constructor.
            ssdExists = ssdExist;
            InitializeComponent();
            // Removed again in Defragment_FormClosed, so the tray event does not keep calling into
            // a closed form.
            WinOptaTray.languageChanged += setLanguage;
            try
            {
                this.setLanguage();
            }
            catch
            {
            }
        }

        private void setLanguage()
        {
            this.toolStripLabel1.Text = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Header");
            Text = WinOptaTray.ApplicationNameWithYear;
            this.commandLink_Close.Text = WinOptaTray.Language.GetEntry("WinOpta.Defrag.Close");
        }

        public bool DefragRunning
        {
            get
            {
                return defragControllerGuiComponent1.DefragRunning;
            }
        }

        private void Defragment_Load(object sender, EventArgs e)
        {
            toolStrip1.Renderer = new WindowsVistaRenderer();
            ControllerAcceptor.AcceptDefragmentationController(defragControllerGuiComponent1);
            defragControllerGuiComponent1.DefragmentationEnd += this.defragEnd;
        }

        private void defragEnd(object sender, EventArgs e)
        {
            // Without a subscriber, the end notification is dropped.
            if (this.DefragmentationEnd != null)
            {
                this.DefragmentationEnd(sender, e);
            }
        }

        public void EndDefragmentation()
        {
            // Only sets the flag and does not close the form; the next FormClosing then stops and
            // detaches without asking.
            closingFromOutside = true;
        }

        private void Defragment_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Running and not closed from outside: ask the user. Any other case (idle, or after
            // EndDefragmentation): stop and detach directly.
            if (defragControllerGuiComponent1.DefragRunning && !closingFromOutside)
            {
                if (MessageBox.Show(WinOptaTray.Language.GetEntry("WinOpta.Defrag.RunningMessage"),
                                    WinOptaTray.Language.GetEntry("WinOpta.Defrag.RunningMessageHeader"), MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    defragControllerGuiComponent1.stopDefragmentation();
                    ControllerAcceptor.DeattachDefragmentationController(defragControllerGuiComponent1);
                }
                else
                {
                    // Answering No keeps the form open and the job running.
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                defragControllerGuiComponent1.stopDefragmentation();
                ControllerAcceptor.DeattachDefragmentationController(defragControllerGuiComponent1);
            }
        }

        private void commandLink_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Defragment_FormClosed(object sender, FormClosedEventArgs e)
        {
            WinOptaTray.languageChanged -= setLanguage;
            this.defragControllerGuiComponent1.Unlink();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                // Re-enters this method on the UI thread when raised from another thread.
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(() => { OnSizeChanged(e); }));
                else
                {
                    // Reading Handle forces the window handle to be created before the base
                    // handler runs.
                    if (!this.IsHandleCreated)
                        this.Handle.GetType();
                    base.OnSizeChanged(e);
                }
            }
            catch (Exception)
            { }
        }
    }
}
