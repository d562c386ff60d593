using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using PartsComposition.CustomUI;
using PartsComposition.Properties;

namespace PartsComposition
{
    /// <summary>
    /// Command-line entry point that opens one dialog: hit rectangles or centre for one part of a
    /// saved composition, or the flag-name list. It then saves the application settings and returns
    /// 0; a bad command or an unknown key returns 1.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// hitrect FILE KEY と center FILE KEY はパーツのダイアログを開き、OK で結果をファイルに保存する。
        /// flagname はフラグ名の設定を開く。
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (args.Length == 1 && args[0] == "flagname")
            {
                Config.ShowFlagNameSetting();
            }
            else if (args.Length == 3 && (args[0] == "hitrect" || args[0] == "center"))
            {
                // args[1] is the composition file and args[2] the key of a part in its PartsList.
                var composition = Composition.FromCompositionExport(CompositionExport.FromFile(Path.GetFullPath(args[1])));
                Parts part;
                // An unknown key writes to standard error and exits with 1 before any dialog opens
                // or any setting is saved.
                if (!composition.PartsList.TryGetValue(args[2], out part))
                {
                    Console.Error.WriteLine("key not found: " + args[2]);
                    return 1;
                }

                if (args[0] == "hitrect")
                {
                    // The editor gets the part's own list. On OK its ReturnValue replaces that
                    // list and the composition is written back to its file.
                    var editor = new FormHitRectEditor(part, part.HitRects);
                    if (editor.ShowDialog() == DialogResult.OK)
                    {
                        part.HitRects = (List<HitRect>)editor.ReturnValue;
                        composition.Save(composition.FileName);
                    }
                    else
                    {
                        // The editor changes the HitRect objects in place.
                        part.HitRects = (List<HitRect>)editor.BackupValue;
                    }
                }
                else
                {
                    // The centre editor starts from the part's snapshot and current centre; the
                    // centre is stored and the file saved only on OK, so Cancel leaves the file
                    // untouched.
                    var editor = new FormGraphicCenterEditor(part.Snapshot, part.Center);
                    if (editor.ShowDialog() == DialogResult.OK)
                    {
                        part.Center = editor.ReturnValue;
                        composition.Save(composition.FileName);
                    }
                }
            }
            else
            {
                // Any other argument count or first word prints usage and returns 1 without saving
                // settings.
                Console.Error.WriteLine("usage: PartsComposition.exe hitrect FILE KEY | center FILE KEY | flagname");
                return 1;
            }

            // Mono saves a setting still at its default as an empty value, so each gets its own value first.
            foreach (SettingsProperty p in Settings.Default.Properties)
            {
                Settings.Default[p.Name] = Settings.Default[p.Name];
            }
            // The flag-name editor changes Settings.Default only in memory; this Save is what
            // keeps its OK result.
            Settings.Default.Save();
            return 0;
        }
    }
}
