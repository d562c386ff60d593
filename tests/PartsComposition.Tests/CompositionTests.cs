/*
 * Tests saving and reloading a composition, relative picture paths, export and picking of parts,
 * lookup by Lua name and the path converter. Each test writes its own fixture into one shared temp
 * folder and reads it back from there.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PartsComposition.Tests
{
    public class CompositionTests
    {
        /// <summary>
        /// One fixed folder under the temp path is reused by every test, so each run overwrites the
        /// same files.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "PartsCompositionTests");

        /// <summary>
        /// "hero" has a 4x3 red picture at (2,2); "2nd part" has none and overlaps the hero's corner (5,4).
        /// </summary>
        internal static string WriteComposition()
        {
            // The image goes in img and the composition in out, so the saved picture path has to
            // step up one folder.
            Directory.CreateDirectory(Path.Combine(Folder, "img"));
            Directory.CreateDirectory(Path.Combine(Folder, "out"));
            string png = Path.Combine(Folder, "img", "hero.png");
            using (var bmp = new Bitmap(4, 3, PixelFormat.Format32bppArgb))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Red);
                }
                bmp.Save(png, ImageFormat.Png);
            }

            var root = new TreeNode("root") { Name = "root" };
            root.Nodes.Add("hero", "hero");
            root.Nodes.Add("2nd part", "2nd part");
            var c = new Composition(16, 16) { Tree = new TreeNodeData(root) };
            // The hero starts with zero size; ReloadPicture below widens ScreenRect to the
            // picture's 4x3.
            c.PartsList.Add("hero", new Parts { Key = "hero", Name = "hero", FileName = png, ScreenRect = new Rectangle(2, 2, 0, 0) });
            // The name has a leading digit and a space, which UpdateLuaName turns into
            // "_2nd_part".
            c.PartsList.Add("the2nd", new Parts { Key = "the2nd", Name = "2nd part", ScreenRect = new Rectangle(5, 4, 2, 2) });
            c.PartsList["hero"].ReloadPicture();

            string file = Path.Combine(Folder, "out", "comp.xml");
            c.Save(file);
            return file;
        }

        [Fact]
        public void SavedCompositionLoadsBackFromAnotherFolder()
        {
            string file = WriteComposition();
            string xml = File.ReadAllText(file);
            var guid = CompositionExport.FromFile(file).FileGuid;
            // The saved FileName is relative to the composition's folder: from out to img gives
            // ..\img\hero.png.
            Assert.Contains("<FileName>" + Path.Combine("..", "img", "hero.png") + "</FileName>", xml);
            Assert.NotEqual(Guid.Empty, guid);
            // An older file has no Lua names yet.
            File.WriteAllText(file, xml.Replace("<FileVersion>10002</FileVersion>", "<FileVersion>10001</FileVersion>"));

            var loaded = Composition.FromCompositionExport(CompositionExport.FromFile(file));

            Parts hero = loaded.PartsList["hero"];
            Parts second = loaded.PartsList["the2nd"];
            Assert.False(hero.IsNullPicture);
            Assert.Equal(new Rectangle(2, 2, 4, 3), hero.ScreenRect);
            Assert.True(second.IsNullPicture);
            // The second part has no picture, yet its Snapshot is expected to be an image of its
            // area: pixel (0,0) lies at (5,4) inside the hero's 2..5 by 2..4 area and is red;
            // pixel (1,1) lies at (6,5), outside it, and is transparent.
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)second.Snapshot).GetPixel(0, 0).ToArgb());
            Assert.Equal(0, ((Bitmap)second.Snapshot).GetPixel(1, 1).A);
            Assert.Equal(guid, loaded.FileGuid);
            // With the lower file version, the loaded part is expected to get the Lua name built
            // from "2nd part".
            Assert.Equal("_2nd_part", second.LuaName);

            // Two parts with no Key and the same file name must still give two dictionary entries.
            var keyless = new CompositionExport { PartsList = new[] { new Parts { FileName = "x.png" }, new Parts { FileName = "x.png" } } };
            Assert.Equal(2, keyless.GetPartsDictionary().Count);
        }

        [Fact]
        public void ExportSkipsIgnoredPicturesAndPickSkipsLockedParts()
        {
            var c = Composition.FromCompositionExport(CompositionExport.FromFile(WriteComposition()));
            Parts hero = c.PartsList["hero"];
            hero.IgnoreExportPicture = true;

            // With IgnoreExportPicture set, the hero's red pixel appears only when the second
            // argument is true; with false the pixel is fully transparent.
            Assert.Equal(Color.Red.ToArgb(), c.GetCompositionPart(hero.ScreenRect, true).GetPixel(0, 0).ToArgb());
            Assert.Equal(0, c.GetCompositionPart(hero.ScreenRect, false).GetPixel(0, 0).A);

            // (2,2) is the hero's top-left pixel, so Pick returns the hero there.
            Assert.Same(hero, c.Pick(new Point(2, 2)));
            Assert.Equal(new[] { hero, c.PartsList["the2nd"] }, c.PickRegion(new Rectangle(0, 0, 16, 16)));
            // Once the hero is locked, Pick and PickRegion skip it. The unlocked part at (5,4) is
            // still found, even though the hero overlaps it there.
            hero.Locked = true;
            Assert.Null(c.Pick(new Point(2, 2)));
            Assert.Same(c.PartsList["the2nd"], c.Pick(new Point(5, 4)));
            Assert.Equal(new[] { c.PartsList["the2nd"] }, c.PickRegion(new Rectangle(0, 0, 16, 16)));
        }

        [Fact]
        public void TreeNodesAreFoundByLuaName()
        {
            var c = Composition.FromCompositionExport(CompositionExport.FromFile(WriteComposition()));
            c.UpdateAllLuaName();
            TreeNode node;

            // The search matches on the Lua name, not the node's text, and returns the found node
            // through the out parameter.
            Assert.True(c.SearchNodesByLuaName("_2nd_part", c.TreeNode.Nodes, out node));
            Assert.Equal("2nd part", node.Text);
            Assert.False(c.SearchNodesByLuaName("nobody", c.TreeNode.Nodes, out node));
        }

        [Fact]
        public void PathConverterRoundTrips()
        {
            string basePath = Path.Combine(Folder, "a", "c");
            string image = Path.Combine(Folder, "a", "b", "x.png");

            string relative = PathConverter.AbsolutePathToRelativePath(image, basePath);

            Assert.Equal(Path.Combine("..", "b", "x.png"), relative);
            // Resolving the relative path against the same base gives the original absolute path
            // back.
            Assert.Equal(image, PathConverter.RelativePathToAbsolutePath(relative, basePath));
            // An absolute path passes through unchanged.
            Assert.Equal(image, PathConverter.RelativePathToAbsolutePath(image, basePath));
        }
    }
}
