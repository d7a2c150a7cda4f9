/*
 * Shows balloon-tip and tooltip settings as checkboxes and forwards user changes to OnChange of
 * the base CustomizeControl. Link matches each CustomizeItem in the given list by Name to one of
 * five fields, then enables the matching checkbox and its group box and loads the checkbox state
 * from the item. Every checkbox is worded as turning a feature off, so each state is the inverse
 * of activated(). The initial flag keeps the change handlers quiet while Link sets those states,
 * and setLanguage then replaces the designer texts with localized entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinOpta.Classes.Categories.Customize;

namespace WinOpta.GUI.Categories.Customize
{
    public partial class ToolTipControl : CustomizeControl
    {
        /// <summary>
        /// The list last passed to Link. The five item fields point into it and stay null for names
        /// it lacked.
        /// </summary>
        List<CustomizeItem> item;
        CustomizeItem enableBalloonTips;
        CustomizeItem hotTrackingTitlebar;
        CustomizeItem toolTipAnimation;
        CustomizeItem toolTipFade;
        CustomizeItem showInfoTip;
        private bool initial = true;
        public ToolTipControl()
        {
            InitializeComponent();
            
            
        }
        public void Link(List<CustomizeItem> mItem)
        {
            if (mItem != null)
            {
                // Set first so the handlers stay silent even when Link runs again on an already
                // loaded control.
                initial = true;
                item = mItem;
                foreach (CustomizeItem It in item)
                {
                    // An exception thrown while loading one item is discarded, and the loop moves
                    // on to the next item.
                    try
                    {
                        switch (It.Name)
                        {
                            case "EnableBalloonTips":
                                enableBalloonTips = It;
                                groupBox_Balloon.Enabled = true;

                                // A missing value counts as enabled: a null value or an activated
                                // item leaves the disable box unchecked. Only an item that has a
                                // value and is not activated checks it.
                                if (enableBalloonTips.valueIsNull() || enableBalloonTips.activated() == true)
                                {
                                    checkEdit_BalloonTips.Checked = false;
                                }
                                else
                                {
                                    checkEdit_BalloonTips.Checked = true;
                                }
                                break;
                            case "HotTrackingTitlebar":
                                hotTrackingTitlebar = It;
                                // The Quickinfo group box is enabled by whichever of the four
                                // quickinfo items appears. Each checkbox inside starts disabled in
                                // the designer and is enabled only by its own item, so a checkbox
                                // whose item is absent cannot be clicked and its handler never
                                // receives a null item from the user.
                                groupBox_Quickinfo.Enabled = true;
                                checkEdit_TitelbarQucikInfo.Enabled = true;
                                checkEdit_TitelbarQucikInfo.Checked = !hotTrackingTitlebar.activated();

                                break;
                            case "ToolTipAnimation":
                                toolTipAnimation = It;
                                groupBox_Quickinfo.Enabled = true;
                                checkEdit_NoQuickinfoAnimation.Enabled = true;
                                checkEdit_NoQuickinfoAnimation.Checked = !toolTipAnimation.activated();
                                break;
                            case "ToolTipFade":
                                toolTipFade = It;
                                groupBox_Quickinfo.Enabled = true;
                                checkEdit_FadingEffects.Enabled = true;
                                checkEdit_FadingEffects.Checked = !toolTipFade.activated();
                                break;
                            case "ShowInfoTip":
                                showInfoTip = It;
                                groupBox_Quickinfo.Enabled = true;
                                checkEdit_QuickinfoFiles.Enabled = true;
                                checkEdit_QuickinfoFiles.Checked = !showInfoTip.activated();
                                break;
                        }
                    }
                    catch { }
                }
                // Cleared after the loop so that only later user edits reach OnChange, then the
                // texts are localized.
                initial = false;
                setLanguage();
            }
        }

        /// <summary>
        /// Looks up each caption by key in WinOptaTray.Language. It runs at the end of Link,
        /// overriding the designer texts.
        /// </summary>
        public override void setLanguage()
        {
            this.groupBox_Balloon.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.ToolTip.groupboxBalloon");
            this.checkEdit_BalloonTips.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.ToolTip.checkEdit_BalloonTips"); 
            this.groupBox_Quickinfo.Text = WinOptaTray.Language.GetEntry("WinOpta.Customize.ToolTip.groupBox_Quickinfo"); 
            this.checkEdit_FadingEffects.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.ToolTip.checkEdit_FadingEffects"); 
            this.checkEdit_NoQuickinfoAnimation.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.ToolTip.checkEdit_NoQuickinfoAnimation");
            this.checkEdit_QuickinfoFiles.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.ToolTip.checkEdit_QuickinfoFiles");
            this.checkEdit_TitelbarQucikInfo.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Customize.ToolTip.checkEdit_TitelbarQucikInfo");
        }

        private void checkEdit_BalloonTips_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                // Checked means balloon tips are disabled, so 1 then 0 is passed. Unchecked passes
                // 0 then 1, the inverse of how Link loaded the box.
                if (checkEdit_BalloonTips.Checked)
                {
                    OnChange(enableBalloonTips, 1, 0, true);
                }
                else
                {
                    OnChange(enableBalloonTips, 0, 1, true);
                }
            }
        }

        private void checkEdit_TitelbarQucikInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                // The remaining quickinfo handlers follow the same inverted pattern: checked
                // passes 1 then 0 for the linked item, unchecked passes 0 then 1.
                if (checkEdit_TitelbarQucikInfo.Checked)
                {
                    OnChange(hotTrackingTitlebar, 1, 0, true);
                }
                else
                {
                    OnChange(hotTrackingTitlebar, 0, 1, true);
                }
            }
        }

        private void checkEdit_QuickinfoFiles_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_QuickinfoFiles.Checked)
                {
                    OnChange(showInfoTip, 1, 0, true);
                }
                else
                {
                    OnChange(showInfoTip, 0, 1, true);
                }
            }
        }

        private void checkEdit_NoQuickinfoAnimation_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_NoQuickinfoAnimation.Checked)
                {
                    OnChange(toolTipAnimation, 1, 0, true);
                }
                else
                {
                    OnChange(toolTipAnimation, 0, 1, true);
                }
            }
        }

        private void checkEdit_FadingEffects_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                // The fading checkbox maps to the ToolTipFade item and can only fire after that
                // item enabled the checkbox in Link.
                if (checkEdit_FadingEffects.Checked)
                {
                    OnChange(toolTipFade, 1, 0, true);
                }
                else
                {
                    OnChange(toolTipFade, 0, 1, true);
                }
            }
        }
    }
}
