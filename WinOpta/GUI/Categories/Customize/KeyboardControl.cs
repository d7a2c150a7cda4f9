/*
 * Shows five keyboard settings, passed in as CustomizeItem objects, and reports the user's edits
 * to the base class through OnChange with the item, its current value and the new value. Link must
 * run first: it stores each item by its Name, copies the values into the editors, and enables each
 * group box only when its items were found. The initial flag is raised while code itself sets
 * editor values, so the change handlers skip those writes and react only to user input.
 * setLanguage replaces the captions with translated text and then moves the two text boxes to sit
 * after their labels.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WinOpta.Classes;
using WinOpta.Classes.Categories.Customize;

namespace WinOpta.GUI.Categories.Customize
{
    public partial class KeyboardControl : CustomizeControl
    {
        /// <summary>
        /// Guard for the change handlers: while true they do nothing, so values written by Link, or
        /// corrections written back by a handler, are not reported as user edits.
        /// </summary>
        private bool initial = true;

        /// <summary>
        /// The list passed to Link; the five fields below hold the entries picked from it by Name
        /// and stay null for any name the list lacks.
        /// </summary>
        private List<CustomizeItem> item;
        private CustomizeItem cursorBlinkRate;
        private CustomizeItem caretWidth;
        private CustomizeItem noWinKeys;
        private CustomizeItem keyboardDelay;
        private CustomizeItem keyboardSpeed;

        public KeyboardControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null list leaves the control untouched. The fields are not cleared first, so an item
        /// found by an earlier call stays in place when a later list lacks it.
        /// </summary>
        public void Link(List<CustomizeItem> mItem)
        {
            if (mItem != null)
            {
                initial = true;
                item = mItem;

                // If the box is still ticked from an earlier call, the speed box is disabled here;
                // the CursorBlinkRate case below sets both again when that item is present.
                if (checkEdit_CursorBlinking.Checked == true)
                {
                    textEdit_BlinkingSpeed.Enabled = false;
                }

                string blinkingSpeed;

                foreach (CustomizeItem eachItem in item)
                {
                    // An exception from any one item is swallowed here, so the loop goes on with
                    // the next item and the rest still load.
                    try
                    {
                        switch (eachItem.Name)
                        {
                            case "CursorBlinkRate": // cursor blink rate
                                cursorBlinkRate = eachItem;
                                blinkingSpeed = cursorBlinkRate.getValue().ToString();
                                // A stored value of 9999999 ticks the deactivate box instead of
                                // showing the number.
                                if (blinkingSpeed == "9999999")
                                {
                                    checkEdit_CursorBlinking.Checked = true;
                                    // Remove(0) drops every character, so the speed box is left
                                    // empty; unticking later then fails to parse and restores the
                                    // stored value.
                                    textEdit_BlinkingSpeed.Text = textEdit_BlinkingSpeed.Text.Remove(0);
                                    textEdit_BlinkingSpeed.Enabled = false;
                                }
                                else
                                {
                                    checkEdit_CursorBlinking.Checked = false;
                                    textEdit_BlinkingSpeed.Text = blinkingSpeed;
                                    textEdit_BlinkingSpeed.Enabled = true;
                                }
                                break;
                            case "CaretWidth": // CaretWidth
                                caretWidth = eachItem;
                                textEdit_CursorWidth.Text = caretWidth.getValue().ToString();
                                break;
                            case "NoWinKeys": // turn off windows key
                                noWinKeys = eachItem;
                                groupBox_WinKey.Enabled = true;
                                checkEdit_WindowsKey.Checked = noWinKeys.activated();

                                break;
                            case "KeyboardDelay": // Keyboard Delay
                                keyboardDelay = eachItem;
                                try
                                {
                                    int iKeyboardDelay = Convert.ToInt32(keyboardDelay.getValue());

                                    // Clamps to the track bar's range of 0 to 3. A stored 5 shows
                                    // as 3, -2 shows as 0, and a value Convert cannot turn into an
                                    // int shows as 0 through the catch.
                                    if (iKeyboardDelay > 3)
                                    {
                                        trackBarControl_RepetitionDelay.Value = 3;
                                    } else if (iKeyboardDelay < 0)
                                    {
                                        trackBarControl_RepetitionDelay.Value = 0;
                                    }
                                    else
                                    {
                                        trackBarControl_RepetitionDelay.Value = iKeyboardDelay;
                                    }
                                }
                                catch (Exception)
                                {
                                    trackBarControl_RepetitionDelay.Value = 0;
                                }

                                break;
                            case "KeyboardSpeed": // Keyboard Speed
                                keyboardSpeed = eachItem;
                                try
                                {
                                    int iKeyboardSpeed = Convert.ToInt32(keyboardSpeed.getValue());

                                    // Same clamping for the rate bar's range of 0 to 31; for
                                    // example, 40 shows as 31.
                                    if (iKeyboardSpeed > 31)
                                    {
                                        trackBarControl_Rate.Value = 31;
                                    }
                                    else if (iKeyboardSpeed < 0)
                                    {
                                        trackBarControl_Rate.Value = 0;
                                    }
                                    else
                                    {
                                        trackBarControl_Rate.Value = iKeyboardSpeed;
                                    }
                                }
                                catch (Exception)
                                {
                                    trackBarControl_Rate.Value = 0;
                                }
                                break;
                        }
                    }
                    catch (Exception) { }
                }

                // Both repetition items are needed before the sliders can be used, since each
                // slider handler reads its own item.
                if (keyboardDelay != null && keyboardSpeed != null)
                {
                    groupBox_Repetition.Enabled = true;
                }

                if (cursorBlinkRate != null && caretWidth != null)
                {
                    groupBox_Cursor.Enabled = true;
                }

                // Lowered only after every editor is filled, so from here on the change handlers
                // report edits.
                this.initial = false;

                this.setLanguage();
            }
        }

        /// <summary>
        /// Reads every caption from WinOptaTray.Language, then lines the boxes up after the new
        /// label text.
        /// </summary>
        public override void setLanguage()
        {
            simpleButton_loadStandardDialog.Text = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.simpleButton_loadStandardDialog");
            groupBox_WinKey.Text = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.groupBox_WinKey");
            checkEdit_WindowsKey.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.checkEdit_WindowsKey");
            groupBox_Cursor.Text = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.groupBox_Cursor");
            labelControl3.Text = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.labelControl3");
            labelControl4.Text = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.labelControl4");
            labelControl2.Text = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.labelControl2");
            labelControl1.Text = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.labelControl1");
            checkEdit_CursorBlinking.Properties.Caption = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.checkEdit_CursorBlinking");
            groupBox_Repetition.Text = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.groupBox_Repetition");
            labelControl6.Text = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.labelControl6");
            labelControl10.Text = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.labelControl10");
            labelControl8.Text = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.labelControl8");
            labelControl9.Text = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.labelControl9");
            labelControl7.Text = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.labelControl7");
            labelControl5.Text = WinOptaTray.Language.GetEntry("WinOpta.Keyboard.labelControl5");
            labelControl_ms.Text = WinOptaTray.Language.GetEntry("WinOptaCustomize.Mouse.MilliSeconds");
            labelControl_Pixel.Text = WinOptaTray.Language.GetEntry("WinOptaCustomize.Mouse.Pixel");

            // Each box goes 6 pixels right of its label, and both use the blinking-speed box's Y.
            // With the designer values, labelControl1 at X 30 with width 67 puts the speed box at
            // 103.
            int Y = textEdit_BlinkingSpeed.Location.Y;
            textEdit_BlinkingSpeed.Location = new Point(labelControl1.Location.X + labelControl1.Size.Width + 6, Y);
            textEdit_CursorWidth.Location = new Point(labelControl4.Location.X + labelControl4.Size.Width + 6, Y);
        }

        private void simpleButton_loadStandardDialog_Click(object sender, EventArgs e)
        {
            // Starts the main.cpl Control Panel applet with the argument "@1". No exception is
            // caught here.
            Process.Start("main.cpl", "@1");
        }

        /// <summary>
        /// Ticking disables the speed box and reports a change. Unticking enables it again and
        /// sends the number typed in the box, capped at 9999999.
        /// </summary>
        private void checkEdit_CursorBlinking_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_CursorBlinking.Checked == true)
                {
                    textEdit_BlinkingSpeed.Enabled = false;
                    base.OnChange(cursorBlinkRate, cursorBlinkRate.getValue(), "-1");
                }
                else
                {
                    textEdit_BlinkingSpeed.Enabled = true;
                    try
                    {
                        int fBlinkingSpeed = Convert.ToInt32(textEdit_BlinkingSpeed.Text);
                        if (fBlinkingSpeed < 9999999)
                        {
                            base.OnChange(cursorBlinkRate, cursorBlinkRate.getValue(), fBlinkingSpeed);
                        }
                        else
                        {
                            base.OnChange(cursorBlinkRate, cursorBlinkRate.getValue(), 9999999);
                            // The flag is raised around the write-back so setting the text does
                            // not re-enter textEdit_BlinkingSpeed_EditValueChanged.
                            initial = true;
                            textEdit_BlinkingSpeed.Text = "9999999";
                            initial = false;
                        }
                    }
                    catch (Exception)
                    {
                        // Empty or non-numeric text, such as the box cleared by Link, makes
                        // Convert throw, and the box is refilled with the item's stored value.
                        textEdit_BlinkingSpeed.Text = cursorBlinkRate.getValue().ToString();
                    }
                }
            }
        }

        private void checkEdit_WindowsKey_CheckedChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                if (checkEdit_WindowsKey.Checked == true)
                {
                    // A ticked box activates the keys: NoWinKeys 0, unticked 1, with the opposite
                    // value as the old one. These are the only calls here that pass the fourth
                    // argument.
                    base.OnChange(noWinKeys, 1, 0, true);
                }
                else
                {
                    base.OnChange(noWinKeys, 0, 1, true);
                }
            }
        }

        /// <summary>
        /// Only an upper limit is applied. Typing 15 reports 10 and puts "10" back in the box,
        /// while 7 is reported as 7.
        /// </summary>
        private void textEdit_CursorWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                try
                {
                    int fCursorWidth = Convert.ToInt32(textEdit_CursorWidth.Text);
                    if (fCursorWidth < 11)
                    {
                        base.OnChange(caretWidth, caretWidth.getValue(), fCursorWidth);
                    }
                    else
                    {
                        base.OnChange(caretWidth, caretWidth.getValue(), 10);
                        // Raising the flag keeps the corrected text from being handled as a new
                        // edit.
                        initial = true;
                        textEdit_CursorWidth.Text = "10";
                        initial = false;
                    }
                }
                catch (Exception)
                {
                    // Text that is not an int, including numbers outside Int32 range, falls back
                    // to the stored caret width.
                    textEdit_CursorWidth.Text = caretWidth.getValue().ToString();
                }
            }
        }

        /// <summary>
        /// Typing 12345678 reports 9999999 and rewrites the box to "9999999". Text that does not
        /// parse restores the stored rate.
        /// </summary>
        private void textEdit_BlinkingSpeed_EditValueChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                try
                {
                    int fBlinkingSpeed = Convert.ToInt32(textEdit_BlinkingSpeed.Text);
                    if (fBlinkingSpeed < 9999999)
                    {
                        base.OnChange(cursorBlinkRate, cursorBlinkRate.getValue(), fBlinkingSpeed);
                    }
                    else
                    {
                        base.OnChange(cursorBlinkRate, cursorBlinkRate.getValue(), 9999999);
                        initial = true;
                        textEdit_BlinkingSpeed.Text = "9999999";
                        initial = false;
                    }
                }
                catch (Exception)
                {
                    textEdit_BlinkingSpeed.Text = cursorBlinkRate.getValue().ToString();
                }
            }
        }

        /// <summary>
        /// The slider value, 0 to 3 by its designer Maximum, is sent as the new value unchanged.
        /// </summary>
        private void trackBarControl_RepetitionDelay_EditValueChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                base.OnChange(keyboardDelay, keyboardDelay.getValue(), trackBarControl_RepetitionDelay.Value);
            }
        }

        /// <summary>
        /// Passes the slider position, 0 to 31, straight through as the new value.
        /// </summary>
        private void trackBarControl_Rate_EditValueChanged(object sender, EventArgs e)
        {
            if (!initial)
            {
                base.OnChange(keyboardSpeed, keyboardSpeed.getValue(), trackBarControl_Rate.Value);
            }
        }
    }
}
