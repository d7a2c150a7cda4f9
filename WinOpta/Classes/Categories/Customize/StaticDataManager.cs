/*
 * Static file-system helpers that delete files and folders without following linked folders.
 * RecursivelyDeleteFilesOrDirectories removes a folder tree bottom-up, while
 * RecursivelyDeleteFiles empties a tree but keeps its folders. Both delete each file through
 * DeleteFile, which clears the file's attributes first. Failures on single entries are swallowed
 * so the rest continue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinOpta.Classes.Base;
using System.IO ;


namespace WinOpta.Classes.Categories.Customize
{
	public class StaticDataManager : WinOptaCategoryItem
	{
        #region Mehtods
        public static void RecursivelyDeleteFilesOrDirectories(String dir)
		{
			RecursivelyDeleteFilesOrDirectories (dir, new List<String>()) ;
		}
		
		/// <summary>
		/// Deletes subfolders first, then files, then the folder itself, which Directory.Delete
		/// removes only once it is empty. If dir names a file, only that file is deleted. Paths are
		/// compared as exact strings, so each is processed once per call tree.
		/// </summary>
		public static void RecursivelyDeleteFilesOrDirectories (String dir, List<String> alreadyVisitedDirs)
		{
			try
			{
				if (alreadyVisitedDirs.Contains (dir))
                    return;
				alreadyVisitedDirs.Add (dir);
				
				if (Directory.Exists (dir))
				{
                    try
                    {
                        foreach (String subdir in Directory.GetDirectories(dir))
                        {
                            try 
			                {	        
				                DirectoryInfo di = new DirectoryInfo (subdir) ;
					            if ((di.Attributes & FileAttributes.ReparsePoint) != FileAttributes.ReparsePoint) // to prevent the infinite recursive loop
                                {
                                    RecursivelyDeleteFilesOrDirectories (subdir, alreadyVisitedDirs);
                                }
			                }
			                catch (Exception)
			                {
                            }
                        }
                    }
                    catch (Exception) { }

                    foreach (String file in Directory.GetFiles(dir))
                    {
				    	try
			            {
                            // Pumps pending window messages before each file so the UI stays
                            // responsive during long deletions.
                            Application.DoEvents();
                            DeleteFile (file);
			            }
			            catch (Exception)
			            {
                        }
                    }
                    
                    try
                    {
                        DeleteDir(dir);              
                    }
                    catch(Exception)
                    {
                    }
				}
				else if (File.Exists (dir))
				{
					DeleteFile (dir) ;
				}
			}
			catch (Exception)
			{
			}
		}
		
        /// <summary>
        /// Deletes only files; every folder, including dir, is kept. The subfolder loop has no
        /// inner try, so an exception there ends the whole call through the outer catch.
        /// </summary>
        public static void RecursivelyDeleteFiles(String dir, ICollection<string> visitedDirs)
        {
            try
            {
                if (visitedDirs.Contains(dir))
                    return;

                if (!Directory.Exists(dir))
                    return;

                // Marked visited only after the existence check, so a missing path is not
                // recorded.
                visitedDirs.Add(dir);

                String[] dirs = Directory.GetDirectories(dir);
                foreach (String subdir in dirs)
                {
                    DirectoryInfo di = new DirectoryInfo(subdir);
                    if ((di.Attributes & FileAttributes.ReparsePoint) != FileAttributes.ReparsePoint) // to prevent the infinite recursive loop
                    {
                        RecursivelyDeleteFiles(subdir, visitedDirs);
                    }
                }

                String[] files = Directory.GetFiles(dir);
                foreach (String file in files)
                {
                    try
                    {
                        Application.DoEvents();
                        DeleteFile(file);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

		
		public static void RemoveFileWriteProtection(String path)
		{
			if (!File.Exists(path))
	    		return;
   		
			try
			{
		   		File.SetAttributes(path, FileAttributes.Normal);
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Attributes are reset to Normal first because File.Delete fails on a read-only file. A
		/// missing file is skipped, but delete errors reach the caller.
		/// </summary>
		public static void DeleteFile(string filename)
		{
	   		if (!File.Exists(filename))
                return;

    	    RemoveFileWriteProtection(filename);
	   		File.Delete(filename);
		}

		/// <summary>
		/// Non-recursive: this throws if the folder still has entries, which the callers catch.
		/// </summary>
		public static void DeleteDir (string path)
		{
			if (!Directory.Exists (path))
                return ;
			Directory.Delete (path) ;

		}
		#endregion
	}
}
