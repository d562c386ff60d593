/*
 * Shows the flag name editor as a modal dialog, then disposes it once closed.
 */
using System.Windows.Forms;

namespace PartsComposition
{
    public class Config
    {
        public static void ShowFlagNameSetting()
        {
            var editwin = new PartsComposition.CustomUI.FlagNameEditor();
            editwin.ShowDialog();
            editwin.Dispose();
        }
    }
}
