using JetDriveMini.DefragCore.Controller;
using WinOpta.Classes;

namespace WinOpta.GUI.Categories.Defragment
{
    partial class Defragment
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Defragment));
            this.commandLink_Close = new Vista_Api.CommandLink();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.defragControllerGuiComponent1 = new DefragControllerGuiComponent(ssdExists);
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // commandLink_Close
            // 
            this.commandLink_Close.BackColor = System.Drawing.Color.White;
            this.commandLink_Close.Description = null;
            this.commandLink_Close.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink_Close.Location = new System.Drawing.Point(561, 428);
            this.commandLink_Close.Name = "commandLink_Close";
            this.commandLink_Close.Size = new System.Drawing.Size(202, 52);
            this.commandLink_Close.TabIndex = 1;
            this.commandLink_Close.TabStop = false;
            this.commandLink_Close.Text = "Close";
            this.commandLink_Close.UseVisualStyleBackColor = true;
            this.commandLink_Close.Click += new System.EventHandler(this.commandLink_Close_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "Defrag";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(42, 22);
            this.toolStripLabel1.Text = "Defrag";
            // 
            // defragControllerGuiComponent1
            // 
            this.defragControllerGuiComponent1.BackColor = System.Drawing.Color.White;
            this.defragControllerGuiComponent1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.defragControllerGuiComponent1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.defragControllerGuiComponent1.Location = new System.Drawing.Point(0, 0);
            this.defragControllerGuiComponent1.Name = "defragControllerGuiComponent1";
            this.defragControllerGuiComponent1.Size = new System.Drawing.Size(784, 489);
            this.defragControllerGuiComponent1.TabIndex = 0;
            // 
            // Defragment
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 489);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.commandLink_Close);
            this.Controls.Add(this.defragControllerGuiComponent1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Defragment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Defragmentation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Defragment_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Defragment_FormClosed);
            this.Load += new System.EventHandler(this.Defragment_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DefragControllerGuiComponent defragControllerGuiComponent1;
        private Vista_Api.CommandLink commandLink_Close;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    }
}
