using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace PartsComposition
{
    [Serializable]
    public class Parts
    {
        private Image _picture;

        public string Key { get; set; }

        public string Name { get; set; }

        public string LuaName { get; set; }

        public string FileName { get; set; }

        public bool Locked { get; set; }

        public bool IgnoreExportPicture { get; set; }

        public Rectangle ScreenRect { get; set; }

        public List<HitRect> HitRects { get; set; } = new List<HitRect>();

        public Point Center { get; set; }

        [XmlIgnore]
        public Image Snapshot { get; set; }

        [XmlIgnore]
        public bool IsNullPicture
        {
            get { return _picture == null; }
        }

        /// <summary>
        /// A relative FileName resolves against the current folder, which CompositionExport.FromFile
        /// sets to the composition's folder. A missing file leaves the part without a picture.
        /// </summary>
        public void ReloadPicture()
        {
            _picture = null;
            if (String.IsNullOrWhiteSpace(FileName) || !File.Exists(FileName))
            {
                return;
            }

            // The image is copied so that the file is not kept locked.
            using (Image img = Image.FromFile(Path.GetFullPath(FileName)))
            {
                _picture = new Bitmap(img);
            }
            Snapshot = _picture;
            ScreenRect = new Rectangle(ScreenRect.Location, _picture.Size);
        }

        public void DrawParts(Graphics g)
        {
            DrawParts(g, 0, 0);
        }

        public void DrawParts(Graphics g, int offsetX, int offsetY)
        {
            if (_picture == null)
            {
                return;
            }

            // The size is given so that the file's DPI does not scale the picture.
            g.DrawImage(_picture, ScreenRect.X + offsetX, ScreenRect.Y + offsetY, _picture.Width, _picture.Height);
        }

        public void DrawLine(Graphics g)
        {
            g.DrawRectangle(Pens.Red, ScreenRect);
        }

        public bool IsHit(Point p)
        {
            return ScreenRect.Contains(p);
        }

        /// <summary>
        /// Characters that can't stand in a Lua identifier become '_', and a leading digit gets '_'
        /// in front, e.g. "1 up" becomes "_1_up".
        /// </summary>
        public void UpdateLuaName()
        {
            var sb = new StringBuilder();
            foreach (char c in Name ?? "")
            {
                sb.Append((c < 128 && Char.IsLetterOrDigit(c)) || c == '_' ? c : '_');
            }
            if (sb.Length > 0 && Char.IsDigit(sb[0]))
            {
                sb.Insert(0, '_');
            }
            LuaName = sb.ToString();
        }

        public void _Upgrade(int fileVersion)
        {
            // Files older than the LuaName field leave it empty.
            if (String.IsNullOrEmpty(LuaName))
            {
                UpdateLuaName();
            }
        }
    }
}
