using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using PartsComposition.Properties;

namespace PartsComposition.CustomUI
{
    /// <summary>
    /// フラグ名を1行に1つずつ編集する
    /// </summary>
    public partial class FlagNameEditor : Form
    {
        public FlagNameEditor()
        {
            InitializeComponent();
        }

        private void FlagNameEditor_Load(object sender, EventArgs e)
        {
            this.tbFlagNames.Lines = Settings.Default.FlagNames.Cast<string>().ToArray();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Blank lines are dropped; Cancel never reaches here, so the setting stays as it was.
            var names = new StringCollection();
            names.AddRange(this.tbFlagNames.Lines.Where(l => !String.IsNullOrWhiteSpace(l)).ToArray());
            Settings.Default.FlagNames = names;
        }
    }
}
