/*
 * Registers the .ybj extension under HKEY_CLASSES_ROOT with an icon from the program's own folder
 * and an open command, then ends every running explorer process.
 */
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace regHelper
{
  class Program
  {
    static void Main(string[] args)
    {
      //default install path
      DirectoryInfo installDir = new DirectoryInfo(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase);

      RegistryKey classesRoot = Registry.ClassesRoot;
      RegistryKey ybj = classesRoot.CreateSubKey("ybj");
      ybj.CreateSubKey("DefaultIcon").SetValue("", installDir.FullName + @"\file_icon.ico");
      // The launched executable sits two folders above the install directory, and the quoted %1
      // passes the opened file's path even when it contains spaces.
      ybj.CreateSubKey("shell").CreateSubKey("open").CreateSubKey("command").SetValue("", "\"" + installDir.Parent.Parent.FullName + @"\yunbianju.exe"" ""%1""");
      // Links the .ybj extension to the ybj class created above.
      classesRoot.CreateSubKey(".ybj").SetValue("", "ybj");
      classesRoot.Close();

      Process[] processes = Process.GetProcesses();//获取已开启的所有进程
      foreach (Process process in processes)
      {
        //遍历  
        if (process.ProcessName == "explorer")
        {
          process.Kill();
        }
      }
    }
  }
}
