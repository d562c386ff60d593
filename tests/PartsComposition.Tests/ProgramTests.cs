/*
 * Runs the private Program.Main through reflection with chosen arguments. The modal dialog is
 * answered from an Application.Idle handler, so no user is needed. Each test then checks the
 * return code and the saved file.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PartsComposition.CustomUI;
using Xunit;

namespace PartsComposition.Tests
{
    public class ProgramTests
    {
        private static int Main(params string[] args)
        {
            // Program is a static class and Main is private, so reflection is the way to call it.
            var main = typeof(Composition).Assembly.GetType("PartsComposition.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            return (int)main.Invoke(null, new object[] { args });
        }

        [Fact]
        public void CenterCommandSavesTheCentreChosenInTheDialog()
        {
            string file = CompositionTests.WriteComposition();
            EventHandler pick = (s, e) =>
            {
                // Idle fires while ShowDialog runs its loop; the first visible centre editor gets
                // a centre and DialogResult OK, which closes it.
                var editor = Application.OpenForms.OfType<FormGraphicCenterEditor>().FirstOrDefault(f => f.Visible);
                if (editor != null)
                {
                    editor.CenterPosition = new Point(2, 1);
                    editor.DialogResult = DialogResult.OK;
                }
            };
            Application.Idle += pick;
            try
            {
                Assert.Equal(0, Main("center", file, "hero"));
            }
            finally
            {
                // The handler is removed in finally so it cannot answer dialogs in later tests.
                Application.Idle -= pick;
            }

            var saved = Composition.FromCompositionExport(CompositionExport.FromFile(file));
            Assert.Equal(new Point(2, 1), saved.PartsList["hero"].Center);
        }

        [Fact]
        public void UnknownWordsAndKeysFail()
        {
            Assert.Equal(1, Main());
            Assert.Equal(1, Main("open", "x.xml", "hero"));
            // Each call is expected to fail before any dialog opens: no arguments, an unknown
            // command, and a missing part key.
            Assert.Equal(1, Main("hitrect", CompositionTests.WriteComposition(), "nokey"));
        }
    }
}
