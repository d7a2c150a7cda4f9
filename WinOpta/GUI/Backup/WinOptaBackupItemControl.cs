/*
 * Shows one backup entry as a heading with the backup's date and time, a restore link, and one
 * label per kind of backed-up item, placed two per row, with the control's height fixed to fit the
 * rows. Setting Item rebuilds everything through OnItemChanged; the item's ItemChanged event and a
 * language change take the same path. Clicking the link runs the item's Restore on a new thread
 * and raises restoreStarted with true before it and false after it. The item constructor
 * subscribes to the language and item events, and DestroyHandle removes those subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WinOpta.Classes.Backup;
using System.Threading;
using System.ServiceProcess;
using WinOpta.Classes.Categories.Performance;
using WinOpta.Classes.Categories.Customize;
using WinOpta.Classes.Categories.Startup;
using WinOpta.Classes.Categories.Services;
using WinOpta.Classes.Base;

namespace WinOpta.GUI.Backup
{
   /// <summary>
   /// Receives true when a restore begins and false when it has ended, whether or not it succeeded.
   /// </summary>
   public delegate void RestoreStarted(bool Started);

   public partial class WinOptaBackupItemControl : DevExpress.XtraEditors.XtraUserControl
   {
      /// <summary>
      /// Sets both the column width (template width divided by this) and the number of rows needed
      /// when the height is computed.
      /// </summary>
      private const int m_DescriptionItemsInRow = 2;

      private WinOptaBackupItem m_Item = null;
      private event RestoreStarted m_RestoreStarted;
      /// <summary>
      /// Forwards handlers to the private event, which only restore raises.
      /// </summary>
      public event RestoreStarted restoreStarted
      {
         add
         {
            m_RestoreStarted += value;
         }
         remove
         {
            m_RestoreStarted -= value;
         }
      }

      /// <summary>
      /// Holds the labels OnItemChanged created, so the next rebuild can take them out of Controls
      /// before adding new ones.
      /// </summary>
      private List<LabelControl> m_DescriptionControls = new List<LabelControl>();
      /// <summary>
      /// Height with a single row of description labels, used as the base when the control is
      /// resized.
      /// </summary>
      private int m_DefaultHeight = 0;

      public WinOptaBackupItem Item
      {
         get { return m_Item; }
         // Every assignment rebuilds the layout, even if the same item is assigned again.
         set
         {
            this.m_Item = value;
            OnItemChanged();
         }
      }

      public WinOptaBackupItemControl()
      {
         InitializeComponent();
         
         this.llRestore.Text = WinOptaTray.Language.GetEntry("WinOpta.Backup.ItemControl.Restore");
         // Taken after InitializeComponent, so it is the designer height that OnItemChanged grows
         // from and returns to.
         m_DefaultHeight = this.Height;
      }
      /// <summary>
      /// The parameterless constructor runs first, so the localized link text and m_DefaultHeight
      /// are ready before the Item setter rebuilds the layout.
      /// </summary>
      public WinOptaBackupItemControl(WinOptaBackupItem item) : this()
      {
         this.Item = item;
         if (m_Item != null)
         {
            // Only subscribed when a non-null item is given; the parameterless constructor
            // subscribes to nothing.
            m_Item.ItemChanged += new WinOptaCategoryItemChangedEventHandler(Item_ItemChanged);
         }
         WinOptaTray.languageChanged += new LanguageChanged(setLanguage);
      }
      /// <summary>
      /// The heading and all description texts come from the language table, so they are rebuilt,
      /// not only the link text.
      /// </summary>
      private void setLanguage()
      {
         this.llRestore.Text = WinOptaTray.Language.GetEntry("WinOpta.Backup.ItemControl.Restore");
         OnItemChanged();
      }

      protected void OnItemChanged()
      {
         // Without an item, the link is disabled, all generated labels are removed and the height
         // goes back to the default.
         if (m_Item == null)
         {
            this.lblName.Text = "";
            this.llRestore.Enabled = false;
            foreach (LabelControl lbl in m_DescriptionControls)
            {
               this.Controls.Remove(lbl);
            }
            m_DescriptionControls.Clear();
            
            // Minimum and maximum are set to the same size so the control keeps exactly this size.
            Size NewSize = new Size(this.Width, m_DefaultHeight);
            this.MinimumSize = NewSize;
            this.MaximumSize = NewSize;
            this.Size = NewSize;
            return;
         }

         string format = "{0} {1}";
         string backupText = WinOptaTray.Language.GetEntry("WinOpta.Backup.ItemControl.Backup");
         // "G" gives the general short date and long time of the current culture.
         string name = string.Format(format, backupText, m_Item.DateTime.ToString("G"));
         this.lblName.Text = name;
         this.toolTip1.ToolTipTitle = name;
         this.llRestore.Enabled = true;

         lock (m_DescriptionControls)
         {
            // Old labels are removed first, so a rebuild never leaves duplicates behind.
            foreach (LabelControl lbl in m_DescriptionControls)
            {
               this.Controls.Remove(lbl);
            }
            m_DescriptionControls.Clear();            

            // Groups by exact runtime type, so a subclass of one of the checked types gets its own
            // group and lands in the generic branch.
            Dictionary<Type, List<WinOptaCategoryItem>> _dict = new Dictionary<Type, List<WinOptaCategoryItem>>();
            foreach (WinOptaCategoryItem item in m_Item.Items)
            {
               List<WinOptaCategoryItem> itemsByType;
               Type itemType = item.GetType();
               if (!_dict.TryGetValue(itemType, out itemsByType))
               {
                  itemsByType = new List<WinOptaCategoryItem>();
                  _dict.Add(itemType, itemsByType);
               }
               itemsByType.Add(item);
            }

            // Column step is half the hidden template label's width; with the designer width of
            // 461 that is 230 after integer division, and the row height is 21.
            Size NewSize = new Size(lblDescription.Width / m_DescriptionItemsInRow, lblDescription.Height);

            // The invisible lblDescription serves only as a position and size template for the
            // generated labels.
            Point NewLocation = lblDescription.Location;
            int descriptionsPlaced = 0;

            this.SuspendLayout();
            foreach (KeyValuePair<Type, List<WinOptaCategoryItem>> classTypeItem in _dict)
            {
               LabelControl desc = new LabelControl();
               desc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
               desc.Appearance.BackColor = Color.Transparent;
               desc.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
               desc.Appearance.Options.UseBackColor = true;
               desc.Appearance.Options.UseFont = true;

               desc.AutoEllipsis = true;
               desc.AutoSizeMode = LabelAutoSizeMode.Horizontal;
               desc.Location = NewLocation;
               desc.Name = classTypeItem.Key.Name;
               // Each label is given the full template width, while the next position moves by
               // only the column width.
               desc.Size = new Size(lblDescription.Width, lblDescription.Height);
               desc.TabIndex = 0;

               // With the designer values the first label goes to X 30, the second to X 260; after
               // the second the counter reaches 2, so X returns to 30 and Y grows by 21.
               descriptionsPlaced++;
               if (descriptionsPlaced >= m_DescriptionItemsInRow)
               {
                  NewLocation.X = this.lblDescription.Location.X;
                  NewLocation.Y += this.lblDescription.Height;
                  descriptionsPlaced = 0;
               }
               else
               {
                  NewLocation.X += NewSize.Width;
               }

               StringBuilder tooltip = new StringBuilder();

               // Each known type gets a localized header with its item count and one tooltip line
               // per item.
               if (classTypeItem.Key == typeof(WinOptaServiceItem))
               {
                  string serviceDescString = WinOptaTray.Language.GetEntry("WinOpta.Backup.ItemControl.ServiceChangedDescription");
                  desc.Text = string.Format(WinOptaTray.Language.GetEntry("WinOpta.Backup.ItemControl.ServiceChanged"),
                                            classTypeItem.Value.Count);

                  foreach (WinOptaServiceItem serviceItem in classTypeItem.Value)
                  {
                     // If the service cannot be found, reading DisplayName throws, and the stored
                     // service name is shown instead.
                     ServiceController serviceController = new ServiceController(serviceItem.ServiceName);
                     string displayName;
                     try
                     {
                        displayName = serviceController.DisplayName;
                     }
                     catch (Exception)
                     {
                        displayName = serviceItem.ServiceName;
                     }
                     // The status and start-mode texts are found by building language keys from
                     // the item's values.
                     string serviceDescription =
                        String.Format(serviceDescString,
                              displayName,
                              WinOptaTray.Language.GetEntry("WinOpta.Service.Status." + serviceItem.Status.ToString().ToLower()),
                              WinOptaTray.Language.GetEntry("WinOpta.Services.Control." + serviceItem.ServiceStartMode));

                     tooltip.AppendLine(serviceDescription);
                  }
               }
               else if (classTypeItem.Key == typeof(WinOptaStartupItem))
               {
                  string startupDescAutostartEnabled = WinOptaTray.Language.GetEntry("WinOpta.Backup.ItemControl.AutostartEnabled");
                  string startupDescAutostartDisabled = WinOptaTray.Language.GetEntry("WinOpta.Backup.ItemControl.AutostartDisabled");
                  desc.Text = string.Format(WinOptaTray.Language.GetEntry("WinOpta.Backup.ItemControl.AutostartChanged"),
                                            classTypeItem.Value.Count);

                  foreach (WinOptaStartupItem startupItem in classTypeItem.Value)
                  {
                     // The format is picked by whether autostart is on; both get the entry's name
                     // and type.
                     string startupDescription =
                        String.Format(startupItem.Autostart ? startupDescAutostartEnabled : startupDescAutostartDisabled,
                              startupItem.Name,
                              startupItem.Type);

                     tooltip.AppendLine(startupDescription);
                  }
               }
               else if (classTypeItem.Key == typeof(WinOptaPerformanceBackupItem))
               {
                  desc.Text = string.Format(WinOptaTray.Language.GetEntry("WinOpta.Backup.ItemControl.PerformanceChanged"),
                                            classTypeItem.Value.Count);

                  foreach (WinOptaCategoryItem item in classTypeItem.Value)
                  {
                     WinOptaPerformanceBackupItem startupItem = (WinOptaPerformanceBackupItem)item;

                     string startupDescription =
                        String.Format(WinOptaTray.Language.GetEntry("WinOpta.Backup.ItemControl.ChangedDescription"),
                              startupItem.Name,
                              WinOptaTray.Language.GetEntry("WinOpta.Backup.Status." + startupItem.DoneOperation.ToString().ToLower()));

                     tooltip.AppendLine(startupDescription);
                  }
                  
               }
               else if (classTypeItem.Key == typeof(WinOptaCustomizeBackupItem))
               {
                  desc.Text = string.Format(WinOptaTray.Language.GetEntry("WinOpta.Backup.ItemControl.CustomizeChanged"),
                                            classTypeItem.Value.Count);

                  foreach (WinOptaCategoryItem item in classTypeItem.Value)
                  {
                     WinOptaCustomizeBackupItem customizeItem= (WinOptaCustomizeBackupItem)item;

                     string customizeDescription =
                        String.Format(WinOptaTray.Language.GetEntry("WinOpta.Backup.ItemControl.ChangedDescription"),
                              customizeItem.Name,
                              WinOptaTray.Language.GetEntry("WinOpta.Backup.Status." + customizeItem.DoneOperation.ToString().ToLower()));

                     tooltip.AppendLine(customizeDescription);
                  }
               }
               else
               {
                  // Unknown types are shown unlocalized as the count and the type name, and the
                  // tooltip holds the same text.
                  desc.Text = string.Format("{0} {1}", classTypeItem.Value.Count, classTypeItem.Key.Name);
                  tooltip.Append(desc.Text);
               }

               this.toolTip1.SetToolTip(desc, tooltip.ToString());
               // The info icon's tooltip is replaced on each pass, so it ends up with the text of
               // the last group enumerated.
               this.toolTip1.SetToolTip(pictureEdit_Info, tooltip.ToString());
               this.Controls.Add(desc);
               m_DescriptionControls.Add(desc);
            }

            // Rounds up: 3 groups give 3 / 2 = 1 with a remainder, so 2 rows.
            int itemCount = _dict.Count / m_DescriptionItemsInRow;
            if (_dict.Count % m_DescriptionItemsInRow != 0)
            {
               itemCount++;
            }
            // The default height already includes one row, so one row's height is taken off and
            // each needed row added back: 2 rows of 21 give default + 21, and no groups give
            // default − 21.
            Size newSize = new Size(this.Width, m_DefaultHeight - this.lblDescription.Height + (this.lblDescription.Height * itemCount));
            this.MinimumSize = newSize;
            this.MaximumSize = newSize;
            this.Size = newSize;
            this.ResumeLayout();
         }
      }

      /// <summary>
      /// Removing a new delegate instance works because delegates are equal when they have the same
      /// target and method.
      /// </summary>
      protected override void DestroyHandle()
      {
         WinOptaTray.languageChanged -= new LanguageChanged(setLanguage);
         if (m_Item != null)
         {
            m_Item.ItemChanged -= new WinOptaCategoryItemChangedEventHandler(Item_ItemChanged);
         }

         base.DestroyHandle();
      }

      private void Item_ItemChanged(object sender, WinOptaCategoryItemChangedEventArgs e)
      {
         // The event can come from another thread; Invoke runs this method again on the UI thread
         // and waits for it, then this call returns.
         if (this.InvokeRequired)
         {
            this.Invoke((MethodInvoker)(() =>
            {
               this.Item_ItemChanged(sender, e);
            }));
            return;
         }
         // Going through the setter rebuilds the labels for the new item.
         this.Item = (WinOptaBackupItem)e.newItem;
      }

      private void llRestore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // A separate thread keeps the UI responsive during the restore; it is a foreground
         // thread, so the process stays alive until the restore finishes.
         Thread t = new Thread(restore);
         t.Start();
      }

      /// <summary>
      /// This runs on the worker thread, so RestoreStarted handlers are called off the UI thread
      /// and must marshal any UI work themselves. The handlers get true before the restore and
      /// false after it; if Restore throws, the exception is caught and false is still raised.
      /// </summary>
      private void restore()
      {
         if (m_RestoreStarted != null)
         {
            m_RestoreStarted(true);
         }
         try
         {
            m_Item.Restore();
         }
         catch (Exception)
         {
         }
         if (m_RestoreStarted != null)
         {
            m_RestoreStarted(false);
         }
      }

   }
}
