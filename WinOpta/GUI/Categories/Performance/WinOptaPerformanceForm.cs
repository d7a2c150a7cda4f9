/*
 * Runs the performance window. Link binds it to a WinOptaPerformance category, listens to that
 * category's item collection and to the tray's language change, and keeps the main page's seven
 * section controls and counter labels in step through UpdateButtons. A section's showDetails event
 * fills the Details page with one control per performance item and records the section in
 * selectedPage; a complex item control can open the Komplex page, which returns to Details.
 * Applying recommendations runs on a worker thread guarded by the optimizing flag, with UI changes
 * marshalled back through Invoke, and closing is refused while that flag is set. Unlink undoes
 * Link's subscriptions and those made for the detail controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Performance;
using WinOpta.GUI.Base;

namespace WinOpta.GUI.Categories.Performance
{
  public partial class WinOptaPerformanceForm : WinOptaCategoryForm
  {
    /// <summary>
    /// Which section the Details page currently shows, or Main when none. UpdateButtons reads it to
    /// refresh the detail counters, and applyRecommendationsSelectedPage passes it to
    /// ApplyRecommendations, so it must be set whenever the Details page is filled.
    /// </summary>
    SelectedPage selectedPage = SelectedPage.Main;
    /// <summary>
    /// The bound category, assigned only in Link. It is null until then, which is why the apply
    /// methods test it; the showDetails handlers use it without a check.
    /// </summary>
    private WinOptaPerformance m_Performance = null;

    /// <summary>
    /// True while a worker thread is applying recommendations. A second click during a run does
    /// nothing, and FormClosing cancels any close while it is set. Every exit from the apply
    /// methods, both catch blocks included, sets it back to false.
    /// </summary>
    Boolean optimizing = false;

    public WinOptaPerformanceForm()
      : base()
    {
      // Must run first, because the following lines use controls that the designer code creates.
      InitializeComponent();

      // Only the Problems section gets NoDetails switched on; the other six keep the designer
      // value false.
      performanceManagerControl_Problems.NoDetails = true;

      // Any exception from setLanguage is swallowed so that construction completes, and the
      // designer texts stay in place.
      try
      {
        setLanguage();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Binds the form to its category. The cast throws InvalidCastException for any category that
    /// is not a WinOptaPerformance. The three collection handlers and setLanguage stay subscribed
    /// until Unlink removes them.
    /// </summary>
    protected override void Link(IWinOptaCategory category)
    {
      m_Performance = (WinOptaPerformance)category;
      m_Performance.Items.ItemAdded += new WinOptaCategoryItemsEventHandler(Items_ItemAdded);
      m_Performance.Items.ItemRemoved += new WinOptaCategoryItemsEventHandler(Items_ItemRemoved);
      m_Performance.Items.ItemChanged += new WinOptaCategoryItemChangedEventHandler(Items_ItemChanged);
      WinOptaTray.languageChanged += new LanguageChanged(setLanguage);

      // Resetting to Main means UpdateButtons skips the detail counters until a section's details
      // are opened again.
      selectedPage = SelectedPage.Main;

      // The first UpdateButtons call that succeeds ends the loop. After each failure the loop
      // waits one second, and a failure with i at 5 or more is rethrown. Attempts therefore run
      // for i = 0 to 5, six in all, with six seconds of waiting before the last exception
      // propagates out of Link.
      for (Int32 i = 0; i < 10; i++)
      {
        try
        {
          // Link may be called off the UI thread. Invoke runs UpdateButtons synchronously on the
          // thread that owns the form, and an exception thrown there is raised again in the
          // caller, where this catch receives it.
          if (InvokeRequired)
          {
            Invoke((MethodInvoker)delegate()
            {
              UpdateButtons(m_Performance.Items);
            });
          }
          else
          {
            UpdateButtons(m_Performance.Items);
          }
          break;
        }
        catch (Exception)
        {
          System.Threading.Thread.Sleep(1000);
          if (i >= 5)
          {
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Detail controls are unsubscribed first, then the collection and language handlers. Removing
    /// a newly built delegate works because delegates compare equal by target and method. The
    /// detail controls are not disposed here.
    /// </summary>
    protected override void Unlink()
    {
      releasePerformanceDetails();
      m_Performance.Items.ItemAdded -= new WinOptaCategoryItemsEventHandler(Items_ItemAdded);
      m_Performance.Items.ItemRemoved -= new WinOptaCategoryItemsEventHandler(Items_ItemRemoved);
      m_Performance.Items.ItemChanged -= new WinOptaCategoryItemChangedEventHandler(Items_ItemChanged);
      WinOptaTray.languageChanged -= new LanguageChanged(setLanguage);
    }

    /// <summary>
    /// Refreshes the fixed texts from the tray's language table. It runs in the constructor and on
    /// every languageChanged event while the form is linked. The seven section names are not set
    /// here; UpdateButtons sets them.
    /// </summary>
    private void setLanguage()
    {
      toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Performance");
      // The window title comes from ApplicationNameWithYear and replaces the designer's
      // "Performance".
      Text = WinOptaTray.ApplicationNameWithYear;
      labelControl6.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Unoptimized");
      labelControl5.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Optimizied");
      commandLink_Exit.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Exit");
      commandLink_performAllRecommended.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Perform");

      // The Details page reuses the same keys as the main page's counter captions and perform
      // link.
      labelControl8.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Unoptimized");
      labelControl7.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Optimizied");
      commandLink_ToMain.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.MainMenu");
      commandLink2.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Perform");
      // The indicator text is read from the Services key set; the apply methods later switch it to
      // the Working entry.
      toolStripButton_Loading.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Loading");
    }

    /// <summary>
    /// The sender is the item collection. For any other sender the as cast yields null,
    /// UpdateButtons then throws NullReferenceException, and the empty catch swallows it along with
    /// any other failure.
    /// </summary>
    private void Items_ItemChanged(object sender, WinOptaCategoryItemChangedEventArgs e)
    {
      try
      {
        if (InvokeRequired)
        {
          Invoke((MethodInvoker)delegate()
          {
            UpdateButtons(sender as WinOptaPerformanceItems);
          });
        }
        else
        {
          UpdateButtons(sender as WinOptaPerformanceItems);
        }
      }
      catch (Exception) { }
    }

    /// <summary>
    /// Same marshalling and swallowing as Items_ItemChanged, for removals.
    /// </summary>
    private void Items_ItemRemoved(object sender, WinOptaCategoryItemsEventArgs e)
    {
      try
      {
        if (InvokeRequired)
        {
          Invoke((MethodInvoker)delegate()
          {
            UpdateButtons(sender as WinOptaPerformanceItems);
          });
        }
        else
        {
          UpdateButtons(sender as WinOptaPerformanceItems);
        }
      }
      catch (Exception) { }
    }

    /// <summary>
    /// Same as Items_ItemChanged, for additions; the bare catch likewise catches everything.
    /// </summary>
    private void Items_ItemAdded(object sender, WinOptaCategoryItemsEventArgs e)
    {
      try
      {
        if (InvokeRequired)
        {
          Invoke((MethodInvoker)delegate()
          {
            UpdateButtons(sender as WinOptaPerformanceItems);
          });
        }
        else
        {
          UpdateButtons(sender as WinOptaPerformanceItems);
        }
      }
      catch {  }
    }

    /// <summary>
    /// Callers must be on the UI thread, since the method writes to controls directly. It fills the
    /// main counters, then the seven section controls, then the detail counters if a detail page is
    /// showing, and finally hides the indicator.
    /// </summary>
    private void UpdateButtons(WinOptaPerformanceItems items)
    {
      labelControl_SettingsDisabled.Text = items.RecommendedChanges.ToString();
      // For example, Count 25 with RecommendedChanges 20 gives "20" unoptimized and "5" optimized,
      // the designer's placeholder values. A RecommendedChanges above Count would display a
      // negative number.
      labelControl_SettingsEnabled.Text = (items.Count - items.RecommendedChanges).ToString();

      // With nothing to recommend, the perform-all link is disabled and shows the Allright entry.
      // Otherwise it is enabled, and its description is the count followed directly by the
      // RecommendedChanges entry; 13 gives "13" plus that text, with no separator added here.
      if (items.RecommendedChanges == 0)
      {
        commandLink_performAllRecommended.Description = WinOptaTray.Language.GetEntry("WinOpta.Performance.Allright");
        commandLink_performAllRecommended.Enabled = false;
      }
      else
      {
        commandLink_performAllRecommended.Description = items.RecommendedChanges + WinOptaTray.Language.GetEntry("WinOpta.Performance.RecommendedChanges");
        commandLink_performAllRecommended.Enabled = true;
      }

      // Each of the six regular sections follows this pattern. If its item list exists and is
      // non-empty, the section is enabled with its own recommendation count. Otherwise it is
      // disabled, the NotAvailable entry is appended to its name, and its Recommendations value is
      // left as it was.
      if (items.BootItems != null && items.BootItems.Count > 0)
      {
        performanceManagerControl_Boot.Recommendations = items.RecommendationsBoot;
        performanceManagerControl_Boot.Enabled = true;
        performanceManagerControl_Boot.Section = WinOptaTray.Language.GetEntry("WinOpta.Performance.Boot");
      }
      else 
      {
        performanceManagerControl_Boot.Section = WinOptaTray.Language.GetEntry("WinOpta.Performance.Boot") + WinOptaTray.Language.GetEntry("WinOpta.Performance.NotAvailable");
        performanceManagerControl_Boot.Enabled = false;
      }

      // Network section, same pattern as Boot.
      if (items.NetworkItems != null && items.NetworkItems.Count > 0)
      {
        performanceManagerControl_Network.Recommendations = items.RecommendationsNetwork;
        performanceManagerControl_Network.Enabled = true;
        performanceManagerControl_Network.Section = WinOptaTray.Language.GetEntry("WinOpta.Performance.Network");
      }
      else 
      {
        performanceManagerControl_Network.Section = WinOptaTray.Language.GetEntry("WinOpta.Performance.Network") + WinOptaTray.Language.GetEntry("WinOpta.Performance.NotAvailable");
        performanceManagerControl_Network.Enabled = false;
      }

      // NTFS section, same pattern as Boot.
      if (items.NtfsItems != null && items.NtfsItems.Count > 0)
      {
        performanceManagerControl_Ntfs.Recommendations = items.RecommendationsNtfs;
        performanceManagerControl_Ntfs.Enabled = true;
        performanceManagerControl_Ntfs.Section = WinOptaTray.Language.GetEntry("WinOpta.Performance.Ntfs");
      }
      else 
      {
        performanceManagerControl_Ntfs.Section = WinOptaTray.Language.GetEntry("WinOpta.Performance.Ntfs") + WinOptaTray.Language.GetEntry("WinOpta.Performance.NotAvailable");
        performanceManagerControl_Ntfs.Enabled = false;
      }

      // RAM section, same pattern as Boot.
      if (items.RamItems != null && items.RamItems.Count > 0)
      {
        performanceManagerControl_Ram.Recommendations = items.RecommendationsRam;
        performanceManagerControl_Ram.Enabled = true;
        performanceManagerControl_Ram.Section = WinOptaTray.Language.GetEntry("WinOpta.Performance.Ram");
      }
      else 
      {
        performanceManagerControl_Ram.Section = WinOptaTray.Language.GetEntry("WinOpta.Performance.Ram") + WinOptaTray.Language.GetEntry("WinOpta.Performance.NotAvailable");
        performanceManagerControl_Ram.Enabled = false;
      }

      // System section, same pattern as Boot.
      if (items.SystemItems != null && items.SystemItems.Count > 0)
      {
        performanceManagerControl_System.Recommendations = items.RecommendationsSystem;
        performanceManagerControl_System.Enabled = true;
        performanceManagerControl_System.Section = WinOptaTray.Language.GetEntry("WinOpta.Performance.System");
      }
      else 
      {
        performanceManagerControl_System.Section = WinOptaTray.Language.GetEntry("WinOpta.Performance.System") + WinOptaTray.Language.GetEntry("WinOpta.Performance.NotAvailable");
        performanceManagerControl_System.Enabled = false;
      }

      // Visual section, same pattern as Boot.
      if (items.VisualItems != null && items.VisualItems.Count > 0)
      {
        performanceManagerControl_Visual.Recommendations = items.RecommendationsVisual;
        performanceManagerControl_Visual.Enabled = true;
        performanceManagerControl_Visual.Section = WinOptaTray.Language.GetEntry("WinOpta.Performance.Visual");
      }
      else 
      {
        performanceManagerControl_Visual.Section = WinOptaTray.Language.GetEntry("WinOpta.Performance.Visual") + WinOptaTray.Language.GetEntry("WinOpta.Performance.NotAvailable");
        performanceManagerControl_Visual.Enabled = false;
      }

      // Problems shows a count only when at least one problem recommendation exists. Otherwise its
      // count is forced to 0, but it stays enabled and gets no NotAvailable suffix, unlike the
      // other sections.
      if (items.ProblemItems != null && items.ProblemItems.Count > 0 && items.RecommendationsProblem > 0)
      {
        performanceManagerControl_Problems.Recommendations = items.RecommendationsProblem;
        performanceManagerControl_Problems.Enabled = true;
        performanceManagerControl_Problems.Section = WinOptaTray.Language.GetEntry("WinOpta.Performance.Problem");
      }
      else
      {
        performanceManagerControl_Problems.Recommendations = 0;
        performanceManagerControl_Problems.Section = WinOptaTray.Language.GetEntry("WinOpta.Performance.Problem");
        performanceManagerControl_Problems.Enabled = true;
      }

      // Detail counters are refreshed only while the Details or Komplex page is visible;
      // selectedPage Main matches no case. The chosen section's list is used without a null check,
      // but the showDetails handlers read that list's Count before recording the section.
      if (xtraTabControl1.SelectedTabPage == xtraTabPage_Details || xtraTabControl1.SelectedTabPage == xtraTabPage_KomplexOptimizer)
      {
        switch (selectedPage)
        {
          case SelectedPage.Boot:
            UpdateButtonsOnDetailPage(items.RecommendationsBoot, items.BootItems.Count);
            break;

          case SelectedPage.Network:
            UpdateButtonsOnDetailPage(items.RecommendationsNetwork, items.NetworkItems.Count);
            break;

          case SelectedPage.Ntfs:
            UpdateButtonsOnDetailPage(items.RecommendationsNtfs, items.NtfsItems.Count);
            break;

          case SelectedPage.Ram:
            UpdateButtonsOnDetailPage(items.RecommendationsRam, items.RamItems.Count);
            break;

          case SelectedPage.System:
            UpdateButtonsOnDetailPage(items.RecommendationsSystem, items.SystemItems.Count);
            break;

          case SelectedPage.Visual:
            UpdateButtonsOnDetailPage(items.RecommendationsVisual, items.VisualItems.Count);
            break;

          case SelectedPage.Problem:
            UpdateButtonsOnDetailPage(items.RecommendationsProblem, items.ProblemItems.Count);
            break;
        }
      }

      // Reached only when everything above succeeded. This ends both the "Loading ..." state the
      // designer shows at start and the Working state set by the apply methods.
      toolStripButton_Loading.Visible = false;
    }

    /// <summary>
    /// Applies the main counters' arithmetic and button rule to the Details page labels and
    /// commandLink2. For example, 3 recommendations out of 10 settings shows "3" unoptimized and
    /// "7" optimized, with the link enabled and described as "3" plus the RecommendedChanges entry.
    /// </summary>
    private void UpdateButtonsOnDetailPage(Int32 recommendations, Int32 settingsNumber)
    {
      labelControl_disabled.Text = recommendations.ToString();
      labelControl_enabled.Text = (settingsNumber - recommendations).ToString();

      if (recommendations == 0)
      {
        commandLink2.Description = WinOptaTray.Language.GetEntry("WinOpta.Performance.Allright");
        commandLink2.Enabled = false;
      }
      else
      {
        commandLink2.Description = recommendations + WinOptaTray.Language.GetEntry("WinOpta.Performance.RecommendedChanges");
        commandLink2.Enabled = true;
      }
    }

    /// <summary>
    /// When the tray's Restart flag is set, the user is asked first, and Yes calls ExitWindows with
    /// EWX_REBOOT. Close is called either way, and FormClosing still cancels it while a run is in
    /// progress.
    /// </summary>
    private void commandLink_Exit_Click(object sender, EventArgs e)
    {
      if (WinOptaTray.Restart)
      {
        if (MessageBox.Show(WinOptaTray.Language.GetEntry("WinOpta.Performance.RestartInformation"), WinOptaTray.Language.GetEntry("WinOpta.Performance.RestartRequired"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          ShutdownClass.ExitWindows(ShutdownClass.EWX_REBOOT);
        }
      }

      Close();
    }

    /// <summary>
    /// Raised by the Boot section control. An empty list shows a message, returns to the main page
    /// with the application name as title, clears the detail list and changes nothing else.
    /// Otherwise the counters and commandLink2 are set, the item controls are built, and the title
    /// becomes the Boot and Tuning entries joined by a space. selectedPage is recorded before the
    /// tab switch, so later refreshes and section applies target Boot.
    /// </summary>
    void performanceManagerControl_Boot_showDetails()
    {
      if (m_Performance.Items.BootItems.Count <= 0)
      {
        MessageBox.Show(WinOptaTray.Language.GetEntry("WinOpta.Performance.NoEntrys"));
        toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.ApplicationName");
        xtraTabControl1.SelectedTabPage = xtraTabPage_Main;
        xtraScrollableControl2.Controls.Clear();
        return; 
      }

      // Same arithmetic as UpdateButtonsOnDetailPage, computed here from the Boot figures.
      labelControl_disabled.Text = m_Performance.Items.RecommendationsBoot.ToString();
      labelControl_enabled.Text = (m_Performance.Items.BootItems.Count - m_Performance.Items.RecommendationsBoot).ToString();

      if (m_Performance.Items.RecommendationsBoot == 0)
      {
        commandLink2.Description = WinOptaTray.Language.GetEntry("WinOpta.Performance.Allright");
        commandLink2.Enabled = false;
      }
      else
      {
        commandLink2.Description = m_Performance.Items.RecommendationsBoot + WinOptaTray.Language.GetEntry("WinOpta.Performance.RecommendedChanges");
        commandLink2.Enabled = true;
      }

      // The regular sections pass false for optimizeOnly.
      createPerformanceDetails(m_Performance.Items.BootItems, false);

      toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Boot") + " " + WinOptaTray.Language.GetEntry("WinOpta.Performance.Tuning");
      selectedPage = SelectedPage.Boot;
      xtraTabControl1.SelectedTabPage = xtraTabPage_Details;
    }

    /// <summary>
    /// Same steps as the Boot handler, using NetworkItems and RecommendationsNetwork and recording
    /// SelectedPage.Network.
    /// </summary>
    void performanceManagerControl_Network_showDetails()
    {
      if (m_Performance.Items.NetworkItems.Count <= 0)
      {
        MessageBox.Show(WinOptaTray.Language.GetEntry("WinOpta.Performance.NoEntrys"));
        toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.ApplicationName");
        xtraTabControl1.SelectedTabPage = xtraTabPage_Main;
        xtraScrollableControl2.Controls.Clear();
        return;
      }

      labelControl_disabled.Text = m_Performance.Items.RecommendationsNetwork.ToString();
      labelControl_enabled.Text = (m_Performance.Items.NetworkItems.Count - m_Performance.Items.RecommendationsNetwork).ToString();

      if (m_Performance.Items.RecommendationsNetwork == 0)
      {
        commandLink2.Description = WinOptaTray.Language.GetEntry("WinOpta.Performance.Allright");
        commandLink2.Enabled = false;
      }
      else
      {
        commandLink2.Description = m_Performance.Items.RecommendationsNetwork + WinOptaTray.Language.GetEntry("WinOpta.Performance.RecommendedChanges");
        commandLink2.Enabled = true;
      }

      createPerformanceDetails(m_Performance.Items.NetworkItems, false);

      toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Network") + " " + WinOptaTray.Language.GetEntry("WinOpta.Performance.Tuning");
      selectedPage = SelectedPage.Network;
      xtraTabControl1.SelectedTabPage = xtraTabPage_Details;
    }

    /// <summary>
    /// Same steps as the Boot handler, using NtfsItems and RecommendationsNtfs and recording
    /// SelectedPage.Ntfs.
    /// </summary>
    void performanceManagerControl_Ntfs_showDetails()
    {
      if (m_Performance.Items.NtfsItems.Count <= 0)
      {
        MessageBox.Show(WinOptaTray.Language.GetEntry("WinOpta.Performance.NoEntrys"));
        toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.ApplicationName");
        xtraTabControl1.SelectedTabPage = xtraTabPage_Main;
        xtraScrollableControl2.Controls.Clear();
        return;
      }

      labelControl_disabled.Text = m_Performance.Items.RecommendationsNtfs.ToString();
      labelControl_enabled.Text = (m_Performance.Items.NtfsItems.Count - m_Performance.Items.RecommendationsNtfs).ToString();

      if (m_Performance.Items.RecommendationsNtfs == 0)
      {
        commandLink2.Description = WinOptaTray.Language.GetEntry("WinOpta.Performance.Allright");
        commandLink2.Enabled = false;
      }
      else
      {
        commandLink2.Description = m_Performance.Items.RecommendationsNtfs + WinOptaTray.Language.GetEntry("WinOpta.Performance.RecommendedChanges");
        commandLink2.Enabled = true;
      }

      createPerformanceDetails(m_Performance.Items.NtfsItems, false);

      toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Ntfs") + " " + WinOptaTray.Language.GetEntry("WinOpta.Performance.Tuning");

      selectedPage = SelectedPage.Ntfs;
      xtraTabControl1.SelectedTabPage = xtraTabPage_Details;
    }

    /// <summary>
    /// Same steps as the Boot handler, using RamItems and RecommendationsRam and recording
    /// SelectedPage.Ram.
    /// </summary>
    void performanceManagerControl_Ram_showDetails()
    {
      if (m_Performance.Items.RamItems.Count <= 0)
      {
        MessageBox.Show(WinOptaTray.Language.GetEntry("WinOpta.Performance.NoEntrys"));
        toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.ApplicationName");
        xtraTabControl1.SelectedTabPage = xtraTabPage_Main;
        xtraScrollableControl2.Controls.Clear();
        return;
      }

      labelControl_disabled.Text = m_Performance.Items.RecommendationsRam.ToString();
      labelControl_enabled.Text = (m_Performance.Items.RamItems.Count - m_Performance.Items.RecommendationsRam).ToString();

      if (m_Performance.Items.RecommendationsRam == 0)
      {
        commandLink2.Description = WinOptaTray.Language.GetEntry("WinOpta.Performance.Allright");
        commandLink2.Enabled = false;
      }
      else
      {
        commandLink2.Description = m_Performance.Items.RecommendationsRam + WinOptaTray.Language.GetEntry("WinOpta.Performance.RecommendedChanges");
        commandLink2.Enabled = true;
      }

      createPerformanceDetails(m_Performance.Items.RamItems, false);

      toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Ram") + " " + WinOptaTray.Language.GetEntry("WinOpta.Performance.Tuning");
      selectedPage = SelectedPage.Ram;
      xtraTabControl1.SelectedTabPage = xtraTabPage_Details;
    }

    /// <summary>
    /// Same steps as the Boot handler, using SystemItems and RecommendationsSystem and recording
    /// SelectedPage.System.
    /// </summary>
    void performanceManagerControl_System_showDetails()
    {
      if (m_Performance.Items.SystemItems.Count <= 0)
      {
        MessageBox.Show(WinOptaTray.Language.GetEntry("WinOpta.Performance.NoEntrys"));
        toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.ApplicationName");
        xtraTabControl1.SelectedTabPage = xtraTabPage_Main;
        xtraScrollableControl2.Controls.Clear();
        return;
      }

      labelControl_disabled.Text = m_Performance.Items.RecommendationsSystem.ToString();
      labelControl_enabled.Text = (m_Performance.Items.SystemItems.Count - m_Performance.Items.RecommendationsSystem).ToString();

      if (m_Performance.Items.RecommendationsSystem == 0)
      {
        commandLink2.Description = WinOptaTray.Language.GetEntry("WinOpta.Performance.Allright");
        commandLink2.Enabled = false;
      }
      else
      {
        commandLink2.Description = m_Performance.Items.RecommendationsSystem + WinOptaTray.Language.GetEntry("WinOpta.Performance.RecommendedChanges");
        commandLink2.Enabled = true;
      }

      createPerformanceDetails(m_Performance.Items.SystemItems, false);

      toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.System") + " " + WinOptaTray.Language.GetEntry("WinOpta.Performance.Tuning");
      selectedPage = SelectedPage.System;
      xtraTabControl1.SelectedTabPage = xtraTabPage_Details;
    }

    /// <summary>
    /// Same steps as the Boot handler, using VisualItems and RecommendationsVisual and recording
    /// SelectedPage.Visual.
    /// </summary>
    void performanceManagerControl_Visual_showDetails()
    {
      if (m_Performance.Items.VisualItems.Count <= 0)
      {
        MessageBox.Show(WinOptaTray.Language.GetEntry("WinOpta.Performance.NoEntrys"));
        toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.ApplicationName");
        xtraTabControl1.SelectedTabPage = xtraTabPage_Main;
        xtraScrollableControl2.Controls.Clear();
        return;
      }

      labelControl_disabled.Text = m_Performance.Items.RecommendationsVisual.ToString();
      labelControl_enabled.Text = (m_Performance.Items.VisualItems.Count - m_Performance.Items.RecommendationsVisual).ToString();

      if (m_Performance.Items.RecommendationsVisual == 0)
      {
        commandLink2.Description = WinOptaTray.Language.GetEntry("WinOpta.Performance.Allright");
        commandLink2.Enabled = false;
      }
      else
      {
        commandLink2.Description = m_Performance.Items.RecommendationsVisual + WinOptaTray.Language.GetEntry("WinOpta.Performance.RecommendedChanges");
        commandLink2.Enabled = true;
      }

      createPerformanceDetails(m_Performance.Items.VisualItems, false);

      toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Visual") + " " + WinOptaTray.Language.GetEntry("WinOpta.Performance.Tuning");

      selectedPage = SelectedPage.Visual;
      xtraTabControl1.SelectedTabPage = xtraTabPage_Details;
    }

    /// <summary>
    /// Same steps as the Boot handler for ProblemItems, except that this is the only section that
    /// builds its controls with optimizeOnly set to true.
    /// </summary>
    void performanceManagerControl_Problems_showDetails()
    {
      if (m_Performance.Items.ProblemItems.Count <= 0)
      {
        MessageBox.Show(WinOptaTray.Language.GetEntry("WinOpta.Performance.NoEntrys"));
        toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.ApplicationName");
        xtraTabControl1.SelectedTabPage = xtraTabPage_Main;
        xtraScrollableControl2.Controls.Clear();
        return;
      }

      labelControl_disabled.Text = m_Performance.Items.RecommendationsProblem.ToString();
      labelControl_enabled.Text = (m_Performance.Items.ProblemItems.Count - m_Performance.Items.RecommendationsProblem).ToString();

      if (m_Performance.Items.RecommendationsProblem == 0)
      {
        commandLink2.Description = WinOptaTray.Language.GetEntry("WinOpta.Performance.Allright");
        commandLink2.Enabled = false;
      }
      else
      {
        commandLink2.Description = m_Performance.Items.RecommendationsProblem + WinOptaTray.Language.GetEntry("WinOpta.Performance.RecommendedChanges");
        commandLink2.Enabled = true;
      }

      createPerformanceDetails(m_Performance.Items.ProblemItems, true);

      toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.Performance.Problem") + " " + WinOptaTray.Language.GetEntry("WinOpta.Performance.Tuning");

      selectedPage = SelectedPage.Problem;
      xtraTabControl1.SelectedTabPage = xtraTabPage_Details;
    }

    /// <summary>
    /// Setting selectedPage to Main stops UpdateButtons from touching the detail counters. The
    /// handlers are released before the controls are disposed, so the collection no longer calls
    /// into them.
    /// </summary>
    private void commandLink_ToMain_Click(object sender, EventArgs e)
    {
      toolStripLabel_Section.Text = WinOptaTray.Language.GetEntry("WinOpta.ApplicationName");
      xtraTabControl1.SelectedTabPage = xtraTabPage_Main;
      selectedPage = SelectedPage.Main;

      releasePerformanceDetails();
      // Disposing a child removes it from its parent's Controls, so Count shrinks on every pass.
      // Index 0 is always the next remaining control, and the loop ends when the list is empty.
      while (xtraScrollableControl2.Controls.Count > 0)
        xtraScrollableControl2.Controls[0].Dispose();
    }

    /// <summary>
    /// Removes the update handler that each Simple or Komplex control in the detail list subscribed
    /// to ItemChanged; other control types are skipped. It only unsubscribes and leaves the
    /// controls in the list for the caller to dispose, so the foreach does not change the
    /// collection it walks.
    /// </summary>
    private void releasePerformanceDetails()
    {
      foreach (Control control in xtraScrollableControl2.Controls)
      {
        if (control is SimplePerformanceControl)
        {
          m_Performance.Items.ItemChanged -= ((SimplePerformanceControl)control).update;
        }
        else if (control is KomplexPerformanceControl)
        {
          m_Performance.Items.ItemChanged -= ((KomplexPerformanceControl)control).update;
        }
      }
    }

    /// <summary>
    /// Appends one control per item to xtraScrollableControl2 and subscribes each control's update
    /// to ItemChanged; every SimplePerformanceControl receives optimizeOnly. Controls are added
    /// rather than replaced, so the list must be empty on entry. commandLink_ToMain_Click empties
    /// it on the way back to the main page.
    /// </summary>
    private void createPerformanceDetails(List<PerformanceItem> list, Boolean optimizeOnly)
    {
      // Sets the tab order in list order, counting only items that produced a control.
      Int32 index = 0;
      // DPI is read once per fill. Below 100, for example at 96, controls are 636x160; at 120 they
      // are 656x190.
      Single dpiX = this.CreateGraphics().DpiX;

      // The type tests are separate if statements, not else-if. An item matching more than one
      // type gets one control per match, and an item matching none gets no control and uses no
      // index.
      foreach (PerformanceItem pI in list)
      {
        // Simple items are shown with SimplePerformanceControl, which receives the setting wizard.
        if (pI is SimplePerformanceItem)
        {
          SimplePerformanceControl performanceControl = new SimplePerformanceControl(pI, m_Performance.SettingWizard, optimizeOnly);
          xtraScrollableControl2.Controls.Add(performanceControl);
          // These subscriptions are removed again by releasePerformanceDetails before the controls
          // are disposed on the way back to the main page.
          m_Performance.Items.ItemChanged += performanceControl.update;
          performanceControl.Appearance.BackColor = System.Drawing.Color.Transparent;
          performanceControl.Appearance.Options.UseBackColor = true;
          performanceControl.Dock = System.Windows.Forms.DockStyle.Top;
          performanceControl.Name = "performanceControl";
          if (dpiX < 100)
          {
            performanceControl.Size = new System.Drawing.Size(636, 160);
          }
          else
          {
            performanceControl.Size = new System.Drawing.Size(656, 190);
          }
          performanceControl.TabIndex = index;
          index++;
        }

        if (pI is KomplexPerformanceItem)
        {
          // Complex items get their own control, built from the wizard's SelectedPerformance. Its
          // change event opens the Komplex page through performanceControl_change, and it is
          // subscribed to ItemChanged before being added to the list.
          KomplexPerformanceControl komplexPerformanceControl = new KomplexPerformanceControl(pI, m_Performance.SettingWizard.SelectedPerformance);
          komplexPerformanceControl.change += performanceControl_change;
          m_Performance.Items.ItemChanged += komplexPerformanceControl.update;
          xtraScrollableControl2.Controls.Add(komplexPerformanceControl);
          komplexPerformanceControl.Appearance.BackColor = System.Drawing.Color.Transparent;
          komplexPerformanceControl.Appearance.Options.UseBackColor = true;
          komplexPerformanceControl.Dock = System.Windows.Forms.DockStyle.Top;
          komplexPerformanceControl.Name = "performanceControl";
          if (dpiX < 100)
          {
            komplexPerformanceControl.Size = new System.Drawing.Size(636, 160);
          }
          else
          {
            komplexPerformanceControl.Size = new System.Drawing.Size(656, 190);
          }
          komplexPerformanceControl.TabIndex = index;
          index++;
        }

        // Service items use the same control and setup as simple items.
        if (pI is ServicePerformanceItem)
        {
          SimplePerformanceControl performanceControl = new SimplePerformanceControl(pI, m_Performance.SettingWizard, optimizeOnly);
          xtraScrollableControl2.Controls.Add(performanceControl);
          m_Performance.Items.ItemChanged += performanceControl.update;
          performanceControl.Appearance.BackColor = System.Drawing.Color.Transparent;
          performanceControl.Appearance.Options.UseBackColor = true;
          performanceControl.Dock = System.Windows.Forms.DockStyle.Top;
          performanceControl.Name = "performanceControl";
          if (dpiX < 100)
          {
            performanceControl.Size = new System.Drawing.Size(636, 160);
          }
          else
          {
            performanceControl.Size = new System.Drawing.Size(656, 190);
          }
          performanceControl.TabIndex = index;
          index++;
        }

        // Mask items also use the same control and setup as simple items.
        if (pI is MaskPerformanceItem)
        {
          SimplePerformanceControl performanceControl = new SimplePerformanceControl(pI, m_Performance.SettingWizard, optimizeOnly);
          xtraScrollableControl2.Controls.Add(performanceControl);
          m_Performance.Items.ItemChanged += performanceControl.update;
          performanceControl.Appearance.BackColor = System.Drawing.Color.Transparent;
          performanceControl.Appearance.Options.UseBackColor = true;
          performanceControl.Dock = System.Windows.Forms.DockStyle.Top;
          performanceControl.Name = "performanceControl";
          if (dpiX < 100)
          {
            performanceControl.Size = new System.Drawing.Size(636, 160);
          }
          else
          {
            performanceControl.Size = new System.Drawing.Size(656, 190);
          }
          performanceControl.TabIndex = index;
          index++;
        }
      }
    }

    /// <summary>
    /// Each click starts a new thread, so the window stays responsive during ApplyRecommendations.
    /// The thread is a foreground thread by default and keeps the process alive until it finishes.
    /// </summary>
    private void commandLink_performAllRecommended_Click(object sender, EventArgs e)
    {
      System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(applyRecommendations));
      thread.Start();
    }

    /// <summary>
    /// Sequence: set the flag, switch the indicator to Working and disable both perform links,
    /// apply every section, report the result, refresh the counters, then clear the flag.
    /// </summary>
    private void applyRecommendations()
    {
      try
      {
        // If another run is in progress, this thread ends at once without a message.
        if (!optimizing)
        {
          optimizing = true;

          // The loading indicator is set through Invoke, like the buttons.
          if (InvokeRequired)
          {
            Invoke((MethodInvoker)delegate
            {
              toolStripButton_Loading.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Working");
              toolStripButton_Loading.Visible = true;
              commandLink_performAllRecommended.Enabled = false;
              commandLink2.Enabled = false;
            });
          }
          else
          {
            toolStripButton_Loading.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Working");
            toolStripButton_Loading.Visible = true;
            commandLink_performAllRecommended.Enabled = false;
            commandLink2.Enabled = false;
          }

          // With no bound category the messages are skipped. The refresh below then reads
          // m_Performance.Items, throws, and the catch clears the flag.
          if (m_Performance != null)
          {
            // The boolean picks the error or the success message. Invoke blocks the worker until
            // the message box closes, so the flag stays set, and closing stays refused, until the
            // user dismisses it.
            Boolean success = m_Performance.ApplyRecommendations();

            if (!success)
            {
              if (InvokeRequired)
              {

                Invoke((MethodInvoker)delegate
                {
                  MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.Performance.Error"),
                    WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                });
              }
              else
              {
                MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.Performance.Error"), 
                  WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
              }
            }
            else
            {
              if (InvokeRequired)
              {
                Invoke((MethodInvoker)delegate
                {
                  MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.Performance.Success"),
                    WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                });
              }
              else
              {
                MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.Performance.Success"),
                  WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
              }
            }
          }

          // The refresh re-enables the perform-all link according to the new counts and hides the
          // indicator.
          if (InvokeRequired)
          {
            Invoke((MethodInvoker)delegate
            {
              UpdateButtons(m_Performance.Items);
            });
          }
          else
          {
            UpdateButtons(m_Performance.Items);
          }

          // Cleared only after the refresh, so a click arriving during the refresh does nothing.
          optimizing = false;
        } 
      }
      catch (InvalidOperationException)
      {
        // No message is shown; clearing the flag lets a later click run again.
        optimizing = false;
      }
      catch (Exception)
      {
        // Handles every other exception the same way.
        optimizing = false;
      }
    }

    /// <summary>
    /// Replaces whatever panelControl7 holds with a new KomplexDetailsControl for the item, which
    /// then fills the Komplex page. The page switch comes last.
    /// </summary>
    private void performanceControl_change(KomplexPerformanceItem reference)
    {
      panelControl7.Controls.Clear();

      komplexDetailsControl1 = new KomplexDetailsControl(reference, m_Performance.SettingWizard.SelectedPerformance);
      panelControl7.Controls.Add(komplexDetailsControl1);
      komplexDetailsControl1.BackColor = System.Drawing.Color.Transparent;
      komplexDetailsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      komplexDetailsControl1.Location = new System.Drawing.Point(2, 2);
      komplexDetailsControl1.Name = "komplexDetailsControl1";
      komplexDetailsControl1.Size = new System.Drawing.Size(866, 552);
      komplexDetailsControl1.TabIndex = 0;
      komplexDetailsControl1.exitClick += komplexDetailsControl1_exitClick;

      // Recorded before the switch, so they hold the Details page and its section title rather
      // than the Komplex page.
      komplexDetailsControl1.RecourceTabPage = xtraTabControl1.SelectedTabPage;
      komplexDetailsControl1.RecourceTabPageSection = toolStripLabel_Section.Text;

      xtraTabControl1.SelectedTabPage = xtraTabPage_KomplexOptimizer;
    }

    /// <summary>
    /// Drops the reference and returns to Details; the page and title passed in are not used here.
    /// The control stays in panelControl7 until the next change event clears it.
    /// </summary>
    void komplexDetailsControl1_exitClick(DevExpress.XtraTab.XtraTabPage recource, String recourceTabPageSection)
    {
      komplexDetailsControl1 = null;
      xtraTabControl1.SelectedTabPage = xtraTabPage_Details;
    }

    /// <summary>
    /// Same threading as the perform-all link, but applies only the section on the Details page.
    /// </summary>
    private void commandLink2_Click(object sender, EventArgs e)
    {
      System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(applyRecommendationsSelectedPage));
      thread.Start();
    }

    /// <summary>
    /// Follows the same steps as applyRecommendations, except that ApplyRecommendations receives
    /// selectedPage.
    /// </summary>
    private void applyRecommendationsSelectedPage()
    {
      try
      {
        if (!optimizing)
        {
          optimizing = true;

          if (InvokeRequired)
          {
            Invoke((MethodInvoker)delegate
            {
              toolStripButton_Loading.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Working");
              toolStripButton_Loading.Visible = true;
              commandLink_performAllRecommended.Enabled = false;
              commandLink2.Enabled = false;
            });
          }
          else
          {
            toolStripButton_Loading.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Working");
            toolStripButton_Loading.Visible = true;
            commandLink_performAllRecommended.Enabled = false;
            commandLink2.Enabled = false;
          }

          if (m_Performance != null)
          {
            // selectedPage is read on the worker thread at this moment, so it is the section that
            // was showing when the run reached this call.
            Boolean success = m_Performance.ApplyRecommendations(selectedPage);

            if (!success)
            {
              if (InvokeRequired)
              {
                Invoke((MethodInvoker)delegate
                {
                  MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.Performance.Error"),
                    WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                });
              }
              else
              {
                MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.Performance.Error"), 
                  WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
              }
            }
            else
            {
              if (InvokeRequired)
              {
                Invoke((MethodInvoker)delegate
                {
                  MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.Performance.Success"),
                    WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                });
              }
              else
              {
                MessageBox.Show(this, WinOptaTray.Language.GetEntry("WinOpta.Performance.Success"),
                  WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
              }
            }
          }

          // Because the Details page is showing, this refresh updates both the main counters and
          // the detail counters, which re-enables commandLink2 when recommendations remain.
          if (InvokeRequired)
          {
            Invoke((MethodInvoker)delegate
            {
              UpdateButtons(m_Performance.Items);
            });
          }

          optimizing = false;
        }
      }
      catch (InvalidOperationException)
      {
        // Clearing the flag lets a later click run again; no message is shown.
        optimizing = false;
      }
      catch (Exception)
      {
        optimizing = false;
      }
    }

    /// <summary>
    /// While a run is in progress, closing is refused with the Service.Optimizing message. This
    /// applies both to the Exit link and to the window's close box.
    /// </summary>
    private void WinOptaPerformanceForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (optimizing)
      {
        MessageBox.Show(WinOptaTray.Language.GetEntry("Service.Optimizing"));
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Calls from another thread are sent to the UI thread by having the method call itself through
    /// Invoke. Any exception on either path is swallowed.
    /// </summary>
    protected override void OnSizeChanged(EventArgs e)
    {
      try
      {
        if (InvokeRequired)
        {
          Invoke((MethodInvoker)delegate
          {
            OnSizeChanged(e);
          });
        }
        else
        {
          if (!IsHandleCreated)
          {
            // Reading Handle creates the window handle if needed. InvokeRequired reports false
            // while no handle exists, so creating one here lets the form's later InvokeRequired
            // checks recognise calls from worker threads.
            IntPtr test = Handle;
          }

          // The base implementation raises SizeChanged and runs only on the UI thread.
          base.OnSizeChanged(e);
        }
      }
      catch (Exception)
      {
      }
    }
  }
}
