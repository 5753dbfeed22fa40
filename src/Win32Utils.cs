/*
 * Looks for another running process with the same process name as this one. If there is one, it
 * restores that process's main window and brings it to the foreground through user32 calls.
 * Program uses the true result to skip starting a second copy.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace FastnotePlus
{
    class Win32Utils
    {
        // ウィンドウ状態系
        private const int SW_NORMAL = 1;

        /// <summary>
        /// 引数で指定されたハンドルの、ウィンドウの表示状態を設定する
        /// </summary>
        /// <param name="hWnd"> ウィンドウのハンドル</param>
        /// <param name="nCmdShow">表示状態フラグ</param>
        [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// 引数で指定されたハンドルのウィンドウをフォアグラウンドに持ってくる
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param>
        /// <returns>成功した場合TRUE、しなかった場合FALSE</returns>
        [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 直前のプロセスをフォアグラウンドで起動させる。
        /// </summary>
        /// <returns>別のプロセスがあった場合はTRUE。</returns>
        public static Boolean ShowPrevProcess()
        {
            Process thisProcess = Process.GetCurrentProcess();
            // Any process whose name matches counts, not only copies started from the same file.
            // The current process is excluded by Id, and the first other match wins.
            Process[] list = Process.GetProcessesByName(thisProcess.ProcessName);
            int myProcessId = thisProcess.Id;
            foreach (Process p in list)
            {
                if (p.Id != myProcessId)
                {
                    ShowWindow(p.MainWindowHandle, SW_NORMAL);
                    SetForegroundWindow(p.MainWindowHandle);
                    return true;
                }
            }
            return false;
        }
    }
}
