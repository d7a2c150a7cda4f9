/*
 * Reports whether a service is disabled by reading the Start value under its registry key in the
 * local machine services tree; a null controller, a missing key or value, or any exception while
 * reading all give false.
 */
using System;
using System.ServiceProcess;
using Microsoft.Win32;

namespace WinOpta.Classes
{
   public class ServiceStartController
   {
       public static bool serviceDisabled(ServiceController controller)
       {
           if (controller == null)
               return false;

           RegistryKey machine = Registry.LocalMachine;
           string path = @"SYSTEM\CurrentControlSet\services\" + controller.ServiceName;

           try
           {
               // Opened read-only because the value is only inspected, never changed.
               RegistryKey key = machine.OpenSubKey(path, false);
               if (key != null)
               {
                   object value = key.GetValue("Start");
                   // we usually stop services we need but its possible that somone else disabled it
                   // so check value = 4
                   if (value != null && value.ToString() == "4")
                   {
                       return true;
                   }
               }
           }
           catch (Exception)
           {
               
           }

           return false;
       }
   }
}
