/*
 * Builds the system information screen from a collected information object, turning each section
 * into category and list controls placed on five tabbed groups. Link(object) subscribes to
 * language changes, takes the object's SyncRoot and hands off to the typed Link, which fills,
 * shows and attaches the controls through Invoke calls separated by 10 ms sleeps. Unlink drops the
 * language subscription again. setLanguage fills the window and toolbar texts at construction and
 * on each language change, OnSizeChanged moves resize handling onto the UI thread, and the exit
 * button closes the form.
 */
using System;
using System.ServiceProcess;
using System.Windows.Forms;
using WinOpta.Properties;

namespace WinOpta.GUI.Categories.SystemInformation
{
    /// <summary>
    /// Category form that shows collected system information on five tabs: system, processor and
    /// memory, drives, input devices, and other devices with codecs.
    /// </summary>
    public class WinOptaSystemInformationForm : Base.WinOptaCategoryForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds only the lblWinOpta label, whose text setLanguage replaces with a language entry.
		/// </summary>
		public System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripLabel lblWinOpta;
		/// <summary>
		/// Its Click is wired to btnExit_Click in InitializeComponent, and setLanguage overwrites
		/// the designer text "Exit".
		/// </summary>
		private Vista_Api.CommandLink btnExit;
		
		/// <summary>
		/// Shows Resources.Computer in the top right corner, anchored so it follows the right edge
		/// on resize.
		/// </summary>
		private System.Windows.Forms.PictureBox imgPerformRecommendedChanges;
        /// <summary>
        /// Five pages in this order: system, processor, drives, multimedia and devices, with the
        /// system page selected at start.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabSystem;
        private DevExpress.XtraTab.XtraTabPage xtraTabProcessor;
        private DevExpress.XtraTab.XtraTabPage xtraTabDrives;
        private DevExpress.XtraTab.XtraTabPage xtraTabMultimedia;
        /// <summary>
        /// Receives the operating system category and then the system overview category.
        /// </summary>
        private WinOptaSystemInformationGroup groupSystemInformation;
        /// <summary>
        /// Receives both the processor and the memory categories.
        /// </summary>
        private WinOptaSystemInformationGroup groupProcessor;
        /// <summary>
        /// Receives the hard drive list and the other drives list, each only when its collection is
        /// non-empty.
        /// </summary>
        private WinOptaSystemInformationGroup groupDrives;
        /// <summary>
        /// Sits on the multimedia page and receives the keyboard and pointing device lists.
        /// </summary>
        private WinOptaSystemInformationGroup groupHID;
        private DevExpress.XtraTab.XtraTabPage xtraTabDevices;
        /// <summary>
        /// Sits on the devices page and receives the audio device, display device, printers, audio
        /// codecs and video codecs, in that order.
        /// </summary>
        private WinOptaSystemInformationGroup groupCodecs;
		
		/// <summary>
		/// Language errors are swallowed so that the form can still be constructed when an entry
		/// cannot be read.
		/// </summary>
		public WinOptaSystemInformationForm()
		{	
			// Must run first because setLanguage writes to lblWinOpta and btnExit, which exist
			// only after this call.
			InitializeComponent();
			try
			{
				setLanguage();
			}
			catch(Exception)
			{}
		}

		/// <summary>
		/// Also used as the languageChanged handler, so it must be safe to call again after the
		/// form is shown.
		/// </summary>
		private void setLanguage()
		{
			// Replaces the designer caption "System Information" with the application name.
			Text = WinOptaTray.ApplicationNameWithYear;
			
			// A missing entry throws out of this method, which the constructor's catch absorbs but
			// a languageChanged raise does not.
			lblWinOpta.Text = WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Name");
			btnExit.Text = WinOptaTray.Language.GetEntry("WinOpta.Services.Exit");
		}

        /// <summary>
        /// The argument must be a WinOptaSystemInformation, otherwise the cast throws. The language
        /// handler is registered here and removed in Unlink.
        /// </summary>
        protected override void Link(object obj)
        {
            // Each call adds another subscription, so every Link needs a matching Unlink or
            // setLanguage will run more than once per change.
            WinOptaTray.languageChanged += new LanguageChanged(setLanguage);

            // The typed overload is chosen by the cast, so the virtual Link below is what does the
            // building.
            Classes.Categories.SystemInformation.WinOptaSystemInformation information = (Classes.Categories.SystemInformation.WinOptaSystemInformation)obj;
			
			// The whole build runs under the information object's SyncRoot. Every Invoke below is
			// synchronous, so the lock is held until the last control has been added.
			lock (information.SyncRoot)
				Link(information);
        }

        /// <summary>
        /// Leaves every control built by Link in place; only the language subscription is removed.
        /// </summary>
        protected override void Unlink()
        {
            // A new delegate for the same instance method compares equal to the one added in Link,
            // so this removes that handler.
            WinOptaTray.languageChanged -= new LanguageChanged(setLanguage);
        }

        /// <summary>
        /// Builds every tab's content from the collected information, in the order the sections are
        /// shown. All control work is marshalled to the UI thread through Invoke, so this can be
        /// called from another thread.
        /// </summary>
        protected virtual void Link(Classes.Categories.SystemInformation.WinOptaSystemInformation information)
        {
        	// The first step is retried because it is the first call into the UI thread. A failed
        	// Invoke waits one second and tries again. Attempts with i from 0 to 4 continue, and a
        	// failure at i = 5 is rethrown. That gives at most six attempts and about six seconds
        	// of waiting, so the bound of 10 is never reached.
        	for(int i = 0; i < 10; i++)
        	{
	        	// Only this first Invoke sits inside the retry; a failure in any later Invoke
	        	// leaves Link at once and releases the lock on the way out.
	        	try
				{
		            // Control.Invoke throws when the form has no window handle yet, which is one
		            // failure the one-second waits give time to resolve.
		            Invoke(new MethodInvoker((() =>
		            {
		            	// Constructed inside the delegate, so the control is created on the UI
		            	// thread.
		            	WinOptaSystemInformationCategory category = new WinOptaSystemInformationCategory();
		            	// Each control stays hidden while it is titled and filled, and is shown
		            	// only just before or after it is added to its parent.
		            	category.Visible = false;
		                category.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.OS.Operating system"));
		                category.SetImage(Resources.Windows_128);
		                // The title key above starts with the same prefix passed here.
		                category.Link(information.OperatingSystem, "WinOpta.SystemInformation.OS.");
		                category.Visible = true;
		                
		                // Added before the system overview, so it is the first control in this
		                // group.
		                groupSystemInformation.AddControl(category);
		            })));
				}
				catch(Exception)
				{
					// The sleep runs before the i < 5 test, so even the last failure waits a
					// second before it is rethrown.
					System.Threading.Thread.Sleep(1000);
					
					if (i < 5)
						continue;
					
					// A bare throw keeps the original exception and its stack trace for the
					// caller.
					throw;
				}
				// Reached only after a successful Invoke, which ends the retry loop.
				break;
        	}
            // Each short sleep between Invoke calls lets the UI thread handle other messages
            // before the next control is built.
            System.Threading.Thread.Sleep(10);
            
            // Not retried: by now the UI thread has answered once, and any exception here
            // propagates directly.
            Invoke(new MethodInvoker((() =>
            {
	            WinOptaSystemInformationCategory category = new WinOptaSystemInformationCategory();
	            category.Visible = false;
	            category.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.SystemOverview.System overview"));
	            category.SetImage(Resources.tablet2);
	            category.Link(information.SystemOverview, "WinOpta.SystemInformation.SystemOverview.");
	            category.Visible = true;
	            
	            // Second and last control added to the system group.
	            groupSystemInformation.AddControl(category);
            })));
            System.Threading.Thread.Sleep(10);
            
            Invoke(new MethodInvoker((() =>
            {
                WinOptaSystemInformationCategory category = new WinOptaSystemInformationCategory();
                category.Visible = false;
                category.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Processor"));
                category.SetImage(Resources.processor_big);
                category.Link(information.Processor, "WinOpta.SystemInformation.Processor.");
                category.Visible = true;
                
                // Processor comes first, then memory is added to this same group.
                groupProcessor.AddControl(category);
            })));
            System.Threading.Thread.Sleep(10);
            
            Invoke(new MethodInvoker((() =>
            {
                WinOptaSystemInformationCategory category = new WinOptaSystemInformationCategory();
                category.Visible = false;
                category.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Memory"));
                category.SetImage(Resources.ram_big);
                category.Link(information.Memory, "WinOpta.SystemInformation.Memory.");
                category.Visible = true;
                
                // Memory shares the processor tab rather than having a group of its own.
                groupProcessor.AddControl(category);
            })));
            System.Threading.Thread.Sleep(10);
            
            // A section is built only when its collection has items, so an empty collection
            // produces no empty group.
            if (information.HardDrives.Count > 0)
            {
            	// These locals are assigned inside one Invoke and read by later ones. That works
            	// only because Invoke blocks until the delegate has run, so each assignment is
            	// complete before the next call reads it.
            	WinOptaSystemInformationList group = null;
            	// Reassigned at the start of each drive's iteration, and the partition and logical
            	// disk delegates that follow read the current drive's category through this shared
            	// local.
            	WinOptaSystemInformationCategory category = null;
            	// Set afresh only for drives that have partitions; for a drive without any, the
            	// value from an earlier drive stays but is not read.
            	WinOptaSystemInformationList partitions = null;
            	// Follows the same rule as partitions: rebuilt per drive only when that drive has
            	// logical disks.
            	WinOptaSystemInformationList logicalDisks = null;
				
				Invoke(new MethodInvoker((() =>
	                  {
		            	// The hard drive list stays hidden until the BeginInvoke at the end of
		            	// this section shows it.
		            	group = new WinOptaSystemInformationList();
		            	group.Visible = false;
		                group.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Hard drives"));
                       })));
				
				System.Threading.Thread.Sleep(10);
            	
            	// Each drive yields one category plus optional partition and logical disk
            	// sub-lists nested inside it.
            	foreach (var drive in information.HardDrives)
            	{
		            Invoke(new MethodInvoker((() =>
		            {
		                // Not shown and not added here; both happen after its sub-lists are
		                // attached.
		                category = new WinOptaSystemInformationCategory();
		                category.Visible = false;
		                category.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Hard drive"));
		                category.SetImage(Resources.hard_drive_big);
		                // The drive object itself also exposes Partitions and LogicalDisks, read
		                // below.
		                category.Link(drive, "WinOpta.SystemInformation.HardDrive.");
		            })));
					
		            System.Threading.Thread.Sleep(10);
		            
            		// Partitions and logical disks are attached to the drive's category before
            		// that category is shown and added to the group.
            		if (drive.Partitions.Count > 0)
            		{
						Invoke(new MethodInvoker((() =>
						                          		 {
									            	// A new list per drive, so partitions of different
									            	// drives never share a list.
									            	partitions = new WinOptaSystemInformationList();
									            	partitions.Visible = false;
									                partitions.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Disk partitions"));
        			                                         	})));
		            	
		            	System.Threading.Thread.Sleep(10);
		            	
						// Each partition is indexed by string keys such as "Partition", read for
						// its title.
						foreach(var part in drive.Partitions)
						{
							Invoke(new MethodInvoker((() =>
							                          		 {
			            				WinOptaSystemInformationList partitionItem = new WinOptaSystemInformationList();
							            	partitionItem.Visible = false;
							                // The localisation key is built from the partition's
							                // "Partition" value, so each distinct value needs its
							                // own language entry.
							                partitionItem.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Disk partition." + part["Partition"]));
							                // The partition's rows use a key prefix different from
							                // its title key.
							                partitionItem.Link(part, "WinOpta.SystemInformation.DiskPartition.");
							                partitionItem.Visible = true;
							                
							                // Items are shown at creation, but the list holding
							                // them is still hidden.
							                partitions.AddControl(partitionItem);
							                         		 })));
							
        					System.Threading.Thread.Sleep(10);
						}
						
						Invoke(new MethodInvoker((() =>
							         {
										partitions.Visible = true;
										// The drive category is still hidden when the partition
										// list is nested in it.
										category.AddControl(partitions);
							         })));
		            	
		            	System.Threading.Thread.Sleep(10);
            		}
            		
            		// Checked after partitions, so a drive with both shows partitions above
            		// logical disks.
            		if (drive.LogicalDisks.Count > 0)
            		{
						Invoke(new MethodInvoker((() =>
						                          		 {
									            	logicalDisks = new WinOptaSystemInformationList();
									            	logicalDisks.Visible = false;
									                logicalDisks.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Logical disks"));
        			                                         	})));
		            	
		            	System.Threading.Thread.Sleep(10);
		            	
						// Each logical disk is indexed by string keys such as "Drive", used for
						// its title.
						foreach(var disk in drive.LogicalDisks)
						{
							Invoke(new MethodInvoker((() =>
							                          		 {
			            				WinOptaSystemInformationList diskItem = new WinOptaSystemInformationList();
							            	diskItem.Visible = false;
							                // Logical disks are titled with the raw "Drive" value
							                // rather than a language entry.
							                diskItem.SetTitle(disk["Drive"]);
								            // A disk with an empty or missing "Drive" value still
								            // gets linked, only its title differs.
								            diskItem.Link(disk, "WinOpta.SystemInformation.LogicalDisks.");
							                diskItem.Visible = true;
							                
							                // Added to the hidden logical disk list of the current
							                // drive.
							                logicalDisks.AddControl(diskItem);
							                         		 })));
							
        					System.Threading.Thread.Sleep(10);
						}
						
						Invoke(new MethodInvoker((() =>
						         {
			            				logicalDisks.Visible = true;
			            				// Attached after any partition list, so the order inside a
			            				// drive category follows the order of these blocks.
			            				category.AddControl(logicalDisks);
						         		})));
		            	
		            	System.Threading.Thread.Sleep(10);
            		}
            		
					// The drive category becomes visible only here, after its partition and
					// logical disk lists are attached.
					Invoke(new MethodInvoker((() =>
			                          		 {
	            				category.Visible = true;
									// The hard drive list itself is still hidden at this point.
									group.AddControl(category);
			                          		 })));
					
		            System.Threading.Thread.Sleep(10);
            	}

				// This is the only asynchronous post in the method, so the method can return
				// before the hard drive group is added to groupDrives. The group is not reassigned
				// afterwards, so the queued delegate still sees the finished group.
				BeginInvoke(new MethodInvoker((() =>
		            	{
		            	group.Visible = true;
		            	
		            	// groupDrives receives the hard drive list only when at least one hard
		            	// drive exists.
		            	groupDrives.AddControl(group);
		            	})));
            	
            	System.Threading.Thread.Sleep(10);
            }
            
            // Other drives follow the same pattern as hard drives: a hidden list, one category per
            // drive, then the list is shown and added.
            if (information.CdRomDrives.Count > 0)
            {
            	WinOptaSystemInformationList group = null;
				
				// No sleep follows this Invoke, unlike the group creation in the other sections.
				Invoke(new MethodInvoker((() =>
	                  {
		            	group = new WinOptaSystemInformationList();
		            	group.Visible = false;
		                group.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Other drives"));
                       })));
            	
            	foreach (var drive in information.CdRomDrives)
            	{
		            // A drive category here has no nested lists, so it is shown before it is added
		            // rather than afterwards.
		            Invoke(new MethodInvoker((() =>
		            {
		                WinOptaSystemInformationCategory category = new WinOptaSystemInformationCategory();
		                category.Visible = false;
		                category.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.CdRom drive"));
		                category.SetImage(Resources.cd_rom_drive_big);
		                category.Link(drive, "WinOpta.SystemInformation.OtherDrives.");
		                category.Visible = true;
		                
		                group.AddControl(category);
		            })));
					
		            System.Threading.Thread.Sleep(10);
            	}

				// Synchronous, unlike the hard drive section, so the method waits until this list
				// is in groupDrives.
				Invoke(new MethodInvoker((() =>
		            	{
		            	group.Visible = true;
		            	
		            	groupDrives.AddControl(group);
		            	})));
            	
            	System.Threading.Thread.Sleep(10);
            }
            
            // Keyboards are handled before pointing devices, so their list comes first in
            // groupHID.
            if (information.Keyboards.Count > 0)
            {
            	WinOptaSystemInformationList group = null;
				
				Invoke(new MethodInvoker((() =>
	                  {
		            	group = new WinOptaSystemInformationList();
		            	group.Visible = false;
		                group.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Keyboards"));
						})));
				System.Threading.Thread.Sleep(10);
            	
            	foreach (var keyboard in information.Keyboards)
            	{
		            Invoke(new MethodInvoker((() =>
		            {
		                WinOptaSystemInformationCategory category = new WinOptaSystemInformationCategory();
		                category.Visible = false;
		                category.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Keyboard"));
		                // Shares the tablet2 image with the system overview category.
		                category.SetImage(Resources.tablet2);
		                category.Link(keyboard, "WinOpta.SystemInformation.Keyboard.");
		                category.Visible = true;
		                
		                group.AddControl(category);
		            })));
					
		            System.Threading.Thread.Sleep(10);
            	}

				Invoke(new MethodInvoker((() =>
		            	{
		            	group.Visible = true;
		            	
		            	groupHID.AddControl(group);
		            	})));
            	
            	System.Threading.Thread.Sleep(10);
            }

            // Same build order as keyboards: hidden list, one shown category per device, then the
            // list is shown and added.
            if (information.PointingDevices.Count > 0)
            {
            	WinOptaSystemInformationList group = null;
				
				Invoke(new MethodInvoker((() =>
	                  {
		            	group = new WinOptaSystemInformationList();
		            	group.Visible = false;
		                group.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Pointing devices"));
						})));
				
				System.Threading.Thread.Sleep(10);
            	
            	foreach (var mouse in information.PointingDevices)
            	{
		            Invoke(new MethodInvoker((() =>
		            {
		                WinOptaSystemInformationCategory category = new WinOptaSystemInformationCategory();
		                category.Visible = false;
		                category.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Pointing device"));
		                category.SetImage(Resources.tablet2);
		                // Each pointing device's rows use the PointingDevice key prefix.
		                category.Link(mouse, "WinOpta.SystemInformation.PointingDevice.");
		                category.Visible = true;
		                
		                group.AddControl(category);
		            })));
					
		            System.Threading.Thread.Sleep(10);
            	}

				Invoke(new MethodInvoker((() =>
		            	{
		            	group.Visible = true;
		            	
		            	// Second list added to groupHID, after the keyboard list when both exist.
		            	groupHID.AddControl(group);
		            	})));
            	
            	System.Threading.Thread.Sleep(10);
            }

            {
            	// Built without a count check because SoundDevice is a single object; the category
            	// is created and titled directly in this method, only Link and AddControl go
            	// through Invoke, and Visible is never changed.
            	WinOptaSystemInformationCategory category = new WinOptaSystemInformationCategory();
	            category.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Audio device"));
	            category.SetImage(Resources.hardware);
            	
				Invoke(new MethodInvoker((() =>
	                  {
						// Linked in its own Invoke, separate from the AddControl call below.
						category.Link(information.SoundDevice, "WinOpta.SystemInformation.AudioDevice.");
	                  })));
				System.Threading.Thread.Sleep(10);
				
				Invoke(new MethodInvoker((() =>
	                  {
						// First control added to groupCodecs, before the display device.
						groupCodecs.AddControl(category);
	                  })));
			}

            {
            	// Same pattern as the audio device: one unconditional category from the single
            	// DisplayDevice object.
            	WinOptaSystemInformationCategory category = new WinOptaSystemInformationCategory();
	            category.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Display device"));
	            category.SetImage(Resources.hardware);
            	
				Invoke(new MethodInvoker((() =>
	                  {
						category.Link(information.DisplayDevice, "WinOpta.SystemInformation.DisplayDevice.");
	                  })));
				System.Threading.Thread.Sleep(10);
				
				Invoke(new MethodInvoker((() =>
	                  {
						// No sleep follows this Invoke before the printers section begins.
						groupCodecs.AddControl(category);
	                  })));
			}

            // Printers go into groupCodecs as one list, after the audio and display devices.
            if (information.Printers.Count > 0)
            {
            	WinOptaSystemInformationList group = null;
				
				Invoke(new MethodInvoker((() =>
	                  {
		            	group = new WinOptaSystemInformationList();
		            	group.Visible = false;
		                group.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Printers"));
						})));
				
				System.Threading.Thread.Sleep(10);
            	
            	// One shown category per printer, each added to the still-hidden printer list.
            	foreach (var printer in information.Printers)
            	{
		            Invoke(new MethodInvoker((() =>
		            {
		                WinOptaSystemInformationCategory category = new WinOptaSystemInformationCategory();
		                category.Visible = false;
		                category.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Printer"));
		                category.SetImage(Resources.Printer);
		                category.Link(printer, "WinOpta.SystemInformation.Printer.");
		                category.Visible = true;
		                
		                group.AddControl(category);
		            })));
					
		            System.Threading.Thread.Sleep(10);
            	}

				Invoke(new MethodInvoker((() =>
		            	{
		            	group.Visible = true;
		            	
		            	// Added only when at least one printer exists.
		            	groupCodecs.AddControl(group);
		            	})));
            	
            	System.Threading.Thread.Sleep(10);
            }
            
            if (information.AudioCodecs.Count > 0)
            {
            	// One category collects every audio codec rather than one category per codec.
            	WinOptaSystemInformationCategory category = new WinOptaSystemInformationCategory();
	            category.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Audio codecs"));
	            category.SetImage(Resources.Windows_128);
            	
            	// Every codec is linked into the same category. The AddItem call with empty
            	// strings after each codec leaves a blank row that separates one codec's entries
            	// from the next.
            	foreach (var codec in information.AudioCodecs)
            	{
					Invoke(new MethodInvoker((() =>
	                  {
						// Linking again into the same category appends rows, and the blank row
						// below comes after each codec, so the category ends with a blank row.
						category.Link(codec, "WinOpta.SystemInformation.Codecs.");
						category.AddItem(string.Empty, string.Empty, "WinOpta.SystemInformation.Codecs.");
	                  })));
					
		            System.Threading.Thread.Sleep(10);
            	}
				
				Invoke(new MethodInvoker((() =>
	                  {
						// Added once, after all codecs have been linked; no sleep follows the
						// final Invoke of this section.
						groupCodecs.AddControl(category);
	                  })));
			}			

            if (information.VideoCodecs.Count > 0)
            {
            	// Kept separate from the audio codec category, and added after it.
            	WinOptaSystemInformationCategory category = new WinOptaSystemInformationCategory();
	            category.SetTitle(WinOptaTray.Language.GetEntry("WinOpta.SystemInformation.Video codecs"));
	            category.SetImage(Resources.Windows_128);
            	
            	// Video codecs share the category layout and "Codecs." key prefix used for audio
            	// codecs.
            	foreach (var codec in information.VideoCodecs)
            	{
		            Invoke(new MethodInvoker((() =>
		            {
						// Uses the same Codecs key prefix as the audio codecs, so both share
						// language entries.
						category.Link(codec, "WinOpta.SystemInformation.Codecs.");
						category.AddItem(string.Empty, string.Empty, "WinOpta.SystemInformation.Codecs.");
		            })));
					
		            System.Threading.Thread.Sleep(10);
            	}
				
				Invoke(new MethodInvoker((() =>
	                  {
						// The last control the method adds, so groupCodecs ends with video codecs
						// when any exist.
						groupCodecs.AddControl(category);
	                  })));
			}
        }

        /// <summary>
        /// Wired to btnExit.Click in InitializeComponent.
        /// </summary>
        void btnExit_Click(object sender, EventArgs e)
        {
        	// Closing goes through the normal form close path, which ends in Dispose.
        	Close();
        }
        
		/// <summary>
		/// A resize raised on another thread is re-run on the UI thread. Any exception during the
		/// resize is swallowed.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			// Local to each call, so it is null every time the method starts.
			MethodInvoker mi = null;
			
			try
			{
				if(InvokeRequired)
				{
					if (mi == null)
					{
						// The lambda captures e and calls this same method, which on the UI thread
						// finds InvokeRequired false and takes the else branch.
						mi = (() => OnSizeChanged(e));
					}
					
					// Blocks the calling thread until the resize has been handled on the UI
					// thread.
					Invoke(mi);
				}
				else
				{
					// Reading Handle forces the window handle to be created before the base
					// handler runs.
					if (IsHandleCreated == false)
					{
						IntPtr hndl = Handle;
					}
					
					// Reached only on the UI thread, after the handle exists.
					base.OnSizeChanged(e);
				}
			}
			catch(Exception)
			{}
		}
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // True when called through Dispose(); false means a finalizer call, where only the
            // base cleanup runs.
            if( disposing )
            {
                if (components != null) 
                {
                    // Disposes components held in the designer container.
                    components.Dispose();
                }
            }
            // Always runs, whether or not disposing is true.
            base.Dispose( disposing );
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinOptaSystemInformationForm));
        	this.toolStrip = new System.Windows.Forms.ToolStrip();
        	this.lblWinOpta = new System.Windows.Forms.ToolStripLabel();
        	this.imgPerformRecommendedChanges = new System.Windows.Forms.PictureBox();
        	this.btnExit = new Vista_Api.CommandLink();
        	this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
        	this.xtraTabSystem = new DevExpress.XtraTab.XtraTabPage();
        	this.groupSystemInformation = new WinOpta.GUI.Categories.SystemInformation.WinOptaSystemInformationGroup();
        	this.xtraTabProcessor = new DevExpress.XtraTab.XtraTabPage();
        	this.groupProcessor = new WinOpta.GUI.Categories.SystemInformation.WinOptaSystemInformationGroup();
        	this.xtraTabDrives = new DevExpress.XtraTab.XtraTabPage();
        	this.groupDrives = new WinOpta.GUI.Categories.SystemInformation.WinOptaSystemInformationGroup();
        	this.xtraTabMultimedia = new DevExpress.XtraTab.XtraTabPage();
        	this.groupHID = new WinOpta.GUI.Categories.SystemInformation.WinOptaSystemInformationGroup();
        	this.xtraTabDevices = new DevExpress.XtraTab.XtraTabPage();
        	this.groupCodecs = new WinOpta.GUI.Categories.SystemInformation.WinOptaSystemInformationGroup();
        	this.toolStrip.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.imgPerformRecommendedChanges)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
        	this.xtraTabControl.SuspendLayout();
        	this.xtraTabSystem.SuspendLayout();
        	this.xtraTabProcessor.SuspendLayout();
        	this.xtraTabDrives.SuspendLayout();
        	this.xtraTabMultimedia.SuspendLayout();
        	this.xtraTabDevices.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// toolStrip
        	// 
        	this.toolStrip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        	this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lblWinOpta});
        	this.toolStrip.Location = new System.Drawing.Point(0, 0);
        	this.toolStrip.Name = "toolStrip";
        	this.toolStrip.ShowItemToolTips = false;
        	this.toolStrip.Size = new System.Drawing.Size(860, 25);
        	this.toolStrip.TabIndex = 7;
        	this.toolStrip.Text = "toolStrip1";
        	// 
        	// lblWinOpta
        	// 
        	this.lblWinOpta.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        	this.lblWinOpta.ForeColor = System.Drawing.SystemColors.ControlText;
        	this.lblWinOpta.Name = "lblWinOpta";
        	this.lblWinOpta.Size = new System.Drawing.Size(54, 22);
        	this.lblWinOpta.Text = "WinOpta";
        	// 
        	// imgPerformRecommendedChanges
        	// 
        	this.imgPerformRecommendedChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.imgPerformRecommendedChanges.BackColor = System.Drawing.Color.Transparent;
        	this.imgPerformRecommendedChanges.Image = global::WinOpta.Properties.Resources.Computer;
        	this.imgPerformRecommendedChanges.Location = new System.Drawing.Point(733, 39);
        	this.imgPerformRecommendedChanges.Name = "imgPerformRecommendedChanges";
        	this.imgPerformRecommendedChanges.Size = new System.Drawing.Size(115, 86);
        	this.imgPerformRecommendedChanges.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        	this.imgPerformRecommendedChanges.TabIndex = 9;
        	this.imgPerformRecommendedChanges.TabStop = false;
        	// 
        	// btnExit
        	// 
        	this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        	this.btnExit.BackColor = System.Drawing.Color.White;
        	this.btnExit.Description = null;
        	this.btnExit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
        	this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightBlue;
        	this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
        	this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
        	this.btnExit.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        	this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
        	this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.btnExit.Location = new System.Drawing.Point(733, 614);
        	this.btnExit.Name = "btnExit";
        	this.btnExit.Size = new System.Drawing.Size(115, 41);
        	this.btnExit.TabIndex = 8;
        	this.btnExit.TabStop = false;
        	this.btnExit.Text = "Exit";
        	this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        	this.btnExit.UseVisualStyleBackColor = true;
        	this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
        	// 
        	// xtraTabControl
        	// 
        	this.xtraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
        	this.xtraTabControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        	this.xtraTabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        	this.xtraTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        	this.xtraTabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
        	this.xtraTabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
        	this.xtraTabControl.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
        	this.xtraTabControl.Location = new System.Drawing.Point(12, 39);
        	this.xtraTabControl.LookAndFeel.SkinName = "Lilian";
        	this.xtraTabControl.LookAndFeel.UseDefaultLookAndFeel = false;
        	this.xtraTabControl.Name = "xtraTabControl";
        	this.xtraTabControl.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.Left;
        	this.xtraTabControl.SelectedTabPage = this.xtraTabSystem;
        	this.xtraTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
        	this.xtraTabControl.Size = new System.Drawing.Size(715, 616);
        	this.xtraTabControl.TabIndex = 10;
        	this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.xtraTabSystem,
			this.xtraTabProcessor,
			this.xtraTabDrives,
			this.xtraTabMultimedia,
			this.xtraTabDevices});
        	// 
        	// xtraTabSystem
        	// 
        	this.xtraTabSystem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        	this.xtraTabSystem.Controls.Add(this.groupSystemInformation);
        	this.xtraTabSystem.Image = global::WinOpta.Properties.Resources.mycomputer;
        	this.xtraTabSystem.Name = "xtraTabSystem";
        	this.xtraTabSystem.Size = new System.Drawing.Size(631, 608);
        	this.xtraTabSystem.Text = "xtraTabPage1";
        	// 
        	// groupSystemInformation
        	// 
        	this.groupSystemInformation.Appearance.BackColor = System.Drawing.Color.Transparent;
        	this.groupSystemInformation.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        	this.groupSystemInformation.Appearance.Options.UseBackColor = true;
        	this.groupSystemInformation.Appearance.Options.UseFont = true;
        	this.groupSystemInformation.AutoSize = true;
        	this.groupSystemInformation.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.groupSystemInformation.Location = new System.Drawing.Point(0, 0);
        	this.groupSystemInformation.LookAndFeel.SkinName = "Lilian";
        	this.groupSystemInformation.LookAndFeel.UseDefaultLookAndFeel = false;
        	this.groupSystemInformation.Name = "groupSystemInformation";
        	this.groupSystemInformation.Size = new System.Drawing.Size(631, 608);
        	this.groupSystemInformation.TabIndex = 0;
        	// 
        	// xtraTabProcessor
        	// 
        	this.xtraTabProcessor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        	this.xtraTabProcessor.Controls.Add(this.groupProcessor);
        	this.xtraTabProcessor.Image = global::WinOpta.Properties.Resources.processor;
        	this.xtraTabProcessor.Name = "xtraTabProcessor";
        	this.xtraTabProcessor.Size = new System.Drawing.Size(631, 608);
        	this.xtraTabProcessor.Text = "xtraTabPage2";
        	// 
        	// groupProcessor
        	// 
        	this.groupProcessor.Appearance.BackColor = System.Drawing.Color.Transparent;
        	this.groupProcessor.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        	this.groupProcessor.Appearance.Options.UseBackColor = true;
        	this.groupProcessor.Appearance.Options.UseFont = true;
        	this.groupProcessor.AutoSize = true;
        	this.groupProcessor.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.groupProcessor.Location = new System.Drawing.Point(0, 0);
        	this.groupProcessor.Name = "groupProcessor";
        	this.groupProcessor.Size = new System.Drawing.Size(631, 608);
        	this.groupProcessor.TabIndex = 3;
        	// 
        	// xtraTabDrives
        	// 
        	this.xtraTabDrives.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        	this.xtraTabDrives.Controls.Add(this.groupDrives);
        	this.xtraTabDrives.Image = global::WinOpta.Properties.Resources.harddrive;
        	this.xtraTabDrives.Name = "xtraTabDrives";
        	this.xtraTabDrives.Size = new System.Drawing.Size(631, 608);
        	this.xtraTabDrives.Text = "xtraTabPage3";
        	// 
        	// groupDrives
        	// 
        	this.groupDrives.Appearance.BackColor = System.Drawing.Color.Transparent;
        	this.groupDrives.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        	this.groupDrives.Appearance.Options.UseBackColor = true;
        	this.groupDrives.Appearance.Options.UseFont = true;
        	this.groupDrives.AutoSize = true;
        	this.groupDrives.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.groupDrives.Location = new System.Drawing.Point(0, 0);
        	this.groupDrives.Name = "groupDrives";
        	this.groupDrives.Size = new System.Drawing.Size(631, 608);
        	this.groupDrives.TabIndex = 0;
        	// 
        	// xtraTabMultimedia
        	// 
        	this.xtraTabMultimedia.Controls.Add(this.groupHID);
        	this.xtraTabMultimedia.Image = global::WinOpta.Properties.Resources.tablet;
        	this.xtraTabMultimedia.Name = "xtraTabMultimedia";
        	this.xtraTabMultimedia.Size = new System.Drawing.Size(631, 608);
        	this.xtraTabMultimedia.Text = "xtraTabPage4";
        	// 
        	// groupHID
        	// 
        	this.groupHID.Appearance.BackColor = System.Drawing.Color.Transparent;
        	this.groupHID.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        	this.groupHID.Appearance.Options.UseBackColor = true;
        	this.groupHID.Appearance.Options.UseFont = true;
        	this.groupHID.AutoSize = true;
        	this.groupHID.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.groupHID.Location = new System.Drawing.Point(0, 0);
        	this.groupHID.Name = "groupHID";
        	this.groupHID.Size = new System.Drawing.Size(631, 608);
        	this.groupHID.TabIndex = 3;
        	// 
        	// xtraTabDevices
        	// 
        	this.xtraTabDevices.Controls.Add(this.groupCodecs);
        	this.xtraTabDevices.Image = global::WinOpta.Properties.Resources.hardware;
        	this.xtraTabDevices.Name = "xtraTabDevices";
        	this.xtraTabDevices.Size = new System.Drawing.Size(631, 608);
        	this.xtraTabDevices.Text = "xtraTabPage5";
        	// 
        	// groupCodecs
        	// 
        	this.groupCodecs.Appearance.BackColor = System.Drawing.Color.Transparent;
        	this.groupCodecs.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        	this.groupCodecs.Appearance.Options.UseBackColor = true;
        	this.groupCodecs.Appearance.Options.UseFont = true;
        	this.groupCodecs.AutoSize = true;
        	this.groupCodecs.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.groupCodecs.Location = new System.Drawing.Point(0, 0);
        	this.groupCodecs.Name = "groupCodecs";
        	this.groupCodecs.Size = new System.Drawing.Size(631, 608);
        	this.groupCodecs.TabIndex = 3;
        	// 
        	// WinOptaSystemInformationForm
        	// 
        	this.Appearance.BackColor = System.Drawing.Color.White;
        	this.Appearance.BackColor2 = System.Drawing.Color.White;
        	this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        	this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        	this.Appearance.Options.UseBackColor = true;
        	this.Appearance.Options.UseFont = true;
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.ClientSize = new System.Drawing.Size(860, 667);
        	this.Controls.Add(this.xtraTabControl);
        	this.Controls.Add(this.imgPerformRecommendedChanges);
        	this.Controls.Add(this.btnExit);
        	this.Controls.Add(this.toolStrip);
        	this.LookAndFeel.SkinName = "Black";
        	this.MinimumSize = new System.Drawing.Size(868, 500);
        	this.Name = "WinOptaSystemInformationForm";
        	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        	this.Text = "System Information";
        	this.toolStrip.ResumeLayout(false);
        	this.toolStrip.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.imgPerformRecommendedChanges)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
        	this.xtraTabControl.ResumeLayout(false);
        	this.xtraTabSystem.ResumeLayout(false);
        	this.xtraTabSystem.PerformLayout();
        	this.xtraTabProcessor.ResumeLayout(false);
        	this.xtraTabProcessor.PerformLayout();
        	this.xtraTabDrives.ResumeLayout(false);
        	this.xtraTabDrives.PerformLayout();
        	this.xtraTabMultimedia.ResumeLayout(false);
        	this.xtraTabMultimedia.PerformLayout();
        	this.xtraTabDevices.ResumeLayout(false);
        	this.xtraTabDevices.PerformLayout();
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }
    }
}
