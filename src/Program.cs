/*
 * Starts the program. The optional first command-line argument names the settings file, which is
 * loaded. If the file did not exist, it is written with defaults before any window opens. A failed
 * load or save shows a warning and exits. With single-instance mode on, a running copy is brought
 * forward instead; otherwise the main form runs with the settings manager.
 */
using System;
using System.Windows.Forms;

namespace FastnotePlus
{
    static class Program
    {
        private static SettingManager _settingManager;

        /// <summary>
        /// メインスレッド処理
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Index 0 is the program path, and arguments after the first are ignored.
            String[] cmds = Environment.GetCommandLineArgs();
            if (cmds.Length == 1)
                _settingManager = new SettingManager();
            else
                _settingManager = new SettingManager(cmds[1]);

            Settings setting;
            if(! _settingManager.Load(out setting))
            {
                MessageBox.Show("設定ファイルの読み込みに失敗しました。", "FastnotePlus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if(! _settingManager.SaveIfNeed())
            {
                MessageBox.Show("設定ファイルの保存に失敗しました。", "FastnotePlus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            bool isUniqueApp = true;
            if(setting.EnableSingleInstance)
            {
                isUniqueApp = !Win32Utils.ShowPrevProcess();
            }

            if (isUniqueApp)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain(_settingManager));
            }
        }
    }
}
