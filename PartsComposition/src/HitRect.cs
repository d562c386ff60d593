/*
 * Holds one serializable rectangle with read-only edge properties and an in-place offset. The copy
 * constructor copies the Rectangle value, so a copied HitRect can be changed without moving the
 * one it came from.
 */
using System;
using System.Drawing;

namespace PartsComposition
{
    [Serializable]
    public class HitRect
    {
        public HitRect()
        {
        }

        public HitRect(Rectangle rect)
        {
            Rect = rect;
        }

        public HitRect(HitRect source) : this(source.Rect)
        {
        }

        public Rectangle Rect { get; set; }

        public int Left
        {
            get { return Rect.Left; }
        }

        public int Top
        {
            get { return Rect.Top; }
        }

        public int Right
        {
            get { return Rect.Right; }
        }

        public int Bottom
        {
            get { return Rect.Bottom; }
        }

        public void Offset(int dx, int dy)
        {
            // Rectangle is a struct, so the property hands back a copy; it has to be offset and
            // then assigned back, because calling Offset on Rect directly would move only a
            // temporary value.
            var r = Rect;
            r.Offset(dx, dy);
            Rect = r;
        }
    }
}
