/*
 * Opens files or programs through the Windows shell and reads and writes INI keys through the
 * Win32 private profile functions. ReadIniString gives back the stored text or the caller's
 * default. WriteIniString passes on the native result, or -1 when the call throws. Exceptions from
 * the native calls are caught rather than passed to callers. The methods are static and share no
 * state, so they can be called in any order.
 */
using System;
using System.Text;
using System.Runtime.InteropServices; 

namespace ZendeVia.FunModule
{
   public class FunIniInfo
   {
       /// <summary>
       /// Values are passed unchanged as the show flag of ShellExecute; SW_SHOWNORMAL and SW_NORMAL
       /// both carry 1.
       /// </summary>
       public enum ShowWindowCommands : int
       {
           /// <summary>
           /// Hides the window and activates another window.
           /// </summary>
           SW_HID = 0,
           /// <summary>
           /// Activates and displays a window. If the window is minimized or 
           /// maximized, the system restores it to its original size and position.
           /// An application should specify this flag when displaying the window 
           /// for the first time. 
           /// </summary>
           SW_SHOWNORMAL = 1,
           /// <summary>
           /// Activates and displays the window. If the window is minimized or 
           /// maximized, the system restores it to its original size and position. 
           /// An application should specify this flag when displaying the window 
           /// for the first time.
           /// </summary>
           SW_NORMAL = 1,
       }

       [DllImport("shell32.dll")]
       static extern IntPtr ShellExecute(IntPtr hwnd, string lpszOp, string lpszfile, string lpszParams, string lpszDir, ShowWindowCommands FsShowCmd);
       public static void ShellRunExe(string FileFullPath)
       {
           try{
                // The returned handle is not checked, so a launch that fails by return code raises
                // nothing; only exceptions from the call itself reach the empty catch.
                ShellExecute(IntPtr.Zero, "open", FileFullPath, null, null, ShowWindowCommands.SW_SHOWNORMAL);
           }
           catch
           {
               ;
           }
       }

       /// <summary>
       /// 读取ini文件
       /// </summary>
       /// <param name="lpAppName">段名，格式 [name] 括号内称呼</param>
       /// <param name="lpKeyName">键名</param>
       /// <param name="lpDefault">键不存在时的默认值</param>
       /// <param name="lpFileName">文件名（包括路径如：path="c:\WINDOWS\junk.ini"）</param>
       [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
       private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);
       /// <summary>
       /// 写入一个键值到ini文件
       /// </summary>
       /// <param name="lpAppName">段名，格式 [name] 括号内称呼</param>
       /// <param name="lpKeyName">键名</param>
       /// <param name="lpValues">需要写入的键值</param>
       /// <param name="lpFileName">文件路径</param>
       [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
       private static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpValues, string lpFileName);

       public static string ReadIniString(string lpAppName, string lpKeyName, string lpDefault, string IniFilePath)
       {
           try
           {
               StringBuilder temp = new StringBuilder(1024);
               // The buffer holds 1024 characters, so longer values come back cut short. For a
               // missing key the API copies lpDefault and returns its length: with default "8080"
               // it returns 4, and "8080" comes back.
               int ReadOut = GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, temp, 1024, IniFilePath);
               // A zero count, from an empty stored value or a missing key with an empty default,
               // falls through to return lpDefault.
               if (ReadOut > 0)
               {
                   return temp.ToString();
               }
           }
           catch
           {
               ;
           }
           return lpDefault;
       }

       public static int WriteIniString(string lpAppName, string lpKeyName, string lpValues, string IniFilePath)
       {
           int Result;
           try
           {
               // The API returns nonzero on success and zero on failure, so -1 from the catch
               // tells an exception apart from both.
               Result = WritePrivateProfileString(lpAppName, lpKeyName, lpValues, IniFilePath);
           }
           catch
           {
               Result = -1;
           }
           return Result;
       }
   }
}
