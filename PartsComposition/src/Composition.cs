/*
 * Holds an editable picture made of image parts kept in a sorted dictionary, together with a
 * canvas size, export settings, a GUID and a tree of nodes. Drawing, picking and snapshots all
 * walk the parts in ascending key order. Loading goes through CompositionExport:
 * FromCompositionExport copies its fields, reloads every part's picture, snapshots parts that have
 * no picture and upgrades parts when the stored version differs. Saving rewrites each part's image
 * path relative to the target folder, records the new file name and version, and serializes a
 * CompositionExport built from this object.
 */
using System;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Linq;

using TorlaRio;

namespace PartsComposition
{
    [Serializable]
    public class Composition
    {
        /// <summary>
        /// Backing field for Tree; it is only assigned through the Tree setter, which also rebuilds
        /// TreeNode.
        /// </summary>
        private TreeNodeData RawTreeNodeData;

        /// <summary>
        /// Save writes this into every file, and FromCompositionExport compares a loaded file's
        /// version against it to decide whether parts need upgrading.
        /// </summary>
        [XmlIgnore]
        public const int CurrentVersion = 10002;

        /// <summary>
        /// Stays 0 from the constructor until Save sets it to CurrentVersion.
        /// </summary>
        public Int32 FileVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Parts keyed by their Key; as a SortedDictionary it enumerates in ascending key order,
        /// which fixes the order for drawing, picking and snapshotting.
        /// </summary>
        public SortedDictionary<string, Parts> PartsList
        {
            get;
            set;
        }

        /// <summary>
        /// Set by Save to the stream's file name and by FromCompositionExport from the export;
        /// FileTitle and BasePath are derived from it.
        /// </summary>
        [XmlIgnore]
        public string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// The file name without its folder, or a fixed placeholder title while no file name is
        /// set.
        /// </summary>
        public String FileTitle
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(FileName))
                {
                    return Path.GetFileName(FileName);
                }

                return "(名称未設定)";
            }
        }

        public string ExportFileName
        {
            get;
            set;
        }

        public string ExportGfxPath
        {
            get;
            set;
        }

        public string BaseGraphicName
        {
            get;
            set;
        }

        public Guid FileGuid
        {
            get;
            set;
        }

        [XmlIgnore]
        public Boolean Modified
        {
            get;
            set;
        }

        /// <summary>
        /// Folder of FileName, or the application's startup folder for a composition never saved;
        /// Save resolves relative image paths against it.
        /// </summary>
        [XmlIgnore]
        public string BasePath
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(FileName))
                {
                    return Path.GetDirectoryName(FileName);
                }

                return Application.StartupPath;
            }
        }

        public Size Size
        {
            get; set;
        }

        /// <summary>
        /// Assigning tree data also rebuilds TreeNode from it, so the two stay consistent; TreeNode
        /// cannot be set separately from outside.
        /// </summary>
        public TreeNodeData Tree
        {
            get
            {
                return RawTreeNodeData;
            }
            set
            {
                RawTreeNodeData = value;
                TreeNode = value.ToTreeNode();
            }
        }

        public TreeNode TreeNode
        {
            get; private set;
        }

        /// <summary>
        /// Depth-first search comparing node Name with the part's Name; each node is checked before
        /// its children, and the first match wins. A null part gives false with answer null.
        /// </summary>
        public bool SearchNodes(Parts p, TreeNodeCollection root, out TreeNode answer)
        {
            if (p == null)
            {
                answer = null;
                return false;
            }

            foreach (TreeNode r in root)
            {
                if (r.Name == p.Name)
                {
                    answer = r;
                    return true;
                }
                else
                {
                    // A hit anywhere in this subtree ends the whole search; otherwise the loop
                    // moves on to the next sibling.
                    if (SearchNodes(p, r.Nodes, out answer))
                    {
                        return true;
                    }
                

                }

            }
            answer = null;
            return false;

        }

        public bool SearchNodesByLuaName(string lname,TreeNodeCollection root, out TreeNode answer)
        {

            var f = from p in PartsList.Values where p.LuaName == lname select p;
            // No part with this LuaName gives null, which SearchNodes answers with false.
            return SearchNodes(f.FirstOrDefault(), root, out answer);

        } 

        /// <summary>
        /// Starts with no parts and the base graphic name "__base"; FileGuid stays empty until the
        /// first Save.
        /// </summary>
        public Composition(int width, int height)
        {
            Size = new Size(width, height);
            PartsList = new SortedDictionary<string, Parts>();
            BaseGraphicName = "__base";
            Modified = false;

        }

        /// <summary>
        /// Default canvas is 256 by 256.
        /// </summary>
        public Composition() : this(256, 256)
        {
        }

        /// <summary>
        /// Wraps the image in a Graphics object, draws every part onto it, then disposes the
        /// Graphics.
        /// </summary>
        public void DrawTo(Image target, bool previewmode = true)
        {
            Graphics imgGraphics = Graphics.FromImage(target);
            imgGraphics.PageUnit = GraphicsUnit.Pixel;
            DrawTo(imgGraphics, previewmode);
            imgGraphics.Dispose();
        }

        /// <summary>
        /// Nearest-neighbour interpolation keeps scaled parts pixel-sharp. In preview mode every
        /// part is drawn; otherwise parts flagged IgnoreExportPicture are skipped.
        /// </summary>
        public void DrawTo(Graphics g, bool previewmode=true)
        {
            g.PageUnit = GraphicsUnit.Pixel;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

            foreach (var p in PartsList.Values.Where(p => previewmode || !p.IgnoreExportPicture))
            {
                p.DrawParts(g);
            }

        }

        /// <summary>
        /// Same as the plain overload, but each part is drawn with the negated offset;
        /// GetCompositionPart uses this to render the region starting at (offsetX, offsetY) into a
        /// bitmap starting at (0, 0).
        /// </summary>
        public void DrawTo(Graphics g, int offsetX, int offsetY, bool previewmode = true)
        {
            g.PageUnit = GraphicsUnit.Pixel;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

            foreach (var p in PartsList.Values.Where(p => previewmode || !p.IgnoreExportPicture))
            {
                p.DrawParts(g, -offsetX, -offsetY);
            }
        }

        public void DrawBoundsTo(Image target)
        {
            Graphics imgGraphics = Graphics.FromImage(target);
            DrawBoundsTo(imgGraphics);
            imgGraphics.Dispose();
        }

        /// <summary>
        /// Outlines every part, including locked and export-ignored ones.
        /// </summary>
        public void DrawBoundsTo(Graphics g)
        {
            foreach (var p in PartsList.Values)
            {
                p.DrawLine(g);
            }
        }

        /// <summary>
        /// Returns the first unlocked part in key order that IsHit reports hit, or null; locked
        /// parts are never picked.
        /// </summary>
        public Parts Pick(Point p)
        {
            return PartsList.Values.FirstOrDefault(pt => (pt.IsHit(p)) && (pt.Locked == false));
        }

        /// <summary>
        /// Every unlocked part whose ScreenRect overlaps r, or an empty array.
        /// </summary>
        public Parts[] PickRegion(Rectangle r)
        {
            return (from pt in PartsList.Values where pt.ScreenRect.IntersectsWith(r) && (pt.Locked == false) select pt).ToArray();
        }

        public System.Drawing.Bitmap GetCompositionPart(Rectangle viewport, bool previewmode = true)
        {
            // A zero width or height is raised to 1, since Bitmap rejects zero dimensions.
            if (viewport.Width == 0)
            {
                viewport.Width = 1;
            }

            if (viewport.Height == 0)
            {
                viewport.Height = 1;
            }

            // 32-bit ARGB keeps areas that no part covers transparent.
            Bitmap bmp = new Bitmap(viewport.Width, viewport.Height, PixelFormat.Format32bppArgb);

            Graphics imgGraphics = Graphics.FromImage(bmp);
            DrawTo(imgGraphics, viewport.X, viewport.Y, previewmode);
            imgGraphics.Dispose();
            return bmp;
        }

        /// <summary>
        /// Stores as the part's Snapshot what the whole composition shows under its ScreenRect,
        /// overlapping parts included.
        /// </summary>
        public void SnapshotParts(Parts pt, bool previewmode = true)
        {
            pt.Snapshot = GetCompositionPart(pt.ScreenRect, previewmode);
        }

        public void SnapshotAllParts(bool previewmode = true)
        {
            foreach (var pt in PartsList.Values)
            {
                SnapshotParts(pt, previewmode);
            }
        }

        public void UpdateAllLuaName()
        {
            foreach (var p in PartsList.Values)
            {
                p.UpdateLuaName();
            }
        }

        public static Composition FromCompositionExport(CompositionExport exp, bool snapPreviewmode = true)
        {
            Composition ret = new Composition()
            {
                FileName = exp.FileName,
                ExportFileName = exp.ExportFilename,
                PartsList = exp.GetPartsDictionary(),
                BaseGraphicName = exp.BaseGraphicName,
                ExportGfxPath = exp.ExportGfxPath,
                Size = exp.Size,
                Tree = exp.Tree,
                FileGuid = exp.FileGuid,
            };
            ret.TreeNode = exp.Tree.ToTreeNode();

            //各パーツの画像読み込み
            foreach (var p in ret.PartsList.Values)
            {
                p.ReloadPicture();
            }

            //プレビュー画像生成 & アップグレード作業
            bool upgrade_required = CurrentVersion != exp.FileVersion;

            // Runs after every picture has been reloaded, so snapshots show all parts; within each
            // part, the snapshot is taken before the upgrade.
            foreach (var p in ret.PartsList.Values)
            {
                if (p.IsNullPicture)
                {
                    ret.SnapshotParts(p, snapPreviewmode);
                }

                // The part receives the stored version so it can convert from it; nothing runs
                // when the versions match.
                if (upgrade_required) p._Upgrade(exp.FileVersion);
            }
 
            return ret;
        }

        public void Save(FileStream fs)
        {
            // A GUID is created on the first save and kept on later saves.
            if (FileGuid == Guid.Empty)
            {
                FileGuid = Guid.NewGuid();
            }

            //画像パスの絶対パス化
            foreach (var p in PartsList.Values)
            {
                // Resolved against BasePath while FileName still names the old file, so existing
                // relative paths point at the right folder.
                p.FileName = PathConverter.RelativePathToAbsolutePath(p.FileName, BasePath);
            }

            //画像パスの相対パス化
            string basepath = new FileInfo(fs.Name).DirectoryName;
            // Paths to files that no longer exist are cleared to an empty string.
            foreach (var p in PartsList.Values)
            {
                if (!String.IsNullOrWhiteSpace(p.FileName) && File.Exists(p.FileName))
                {
                    p.FileName = PathConverter.AbsolutePathToRelativePath(p.FileName, basepath);
                }
                else
                {
                    p.FileName = "";
                }
            }

            // Updated only after the paths are rewritten, so BasePath now names the folder the new
            // relative paths are based on.
            FileName = fs.Name;
            FileVersion = CurrentVersion;
            CompositionExport tmp = new CompositionExport(this);
            tmp.Save(fs);
        }

        public void Save(String filename)
        {
            // FileMode.Create replaces any existing file.
            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                this.Save(fs);
            }
        }

    }
}
