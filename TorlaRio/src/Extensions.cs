/*
 * Small helpers used by the drawing code: they convert a Point to PointF, give the straight-line
 * distance between two Points, and swap a Color's alpha byte.
 */
using System;
using System.Drawing;

public static class PointClassExtension
{
    public static PointF ToPointF(this Point p)
    {
        return new PointF(p.X, p.Y);
    }

    public static double DistanceFrom(this Point p1, Point p2)
    {
        return Math.Sqrt(Math.Pow((float)p1.X - (float)p2.X, 2) + Math.Pow((float)p1.Y - (float)p2.Y, 2));
    }
}

public static class ColorStructureExtension
{
    public static Color ChangeAlpha(this Color c, int alpha)
    {
        // The mask keeps the low 24 RGB bits, and the new alpha is shifted into the top byte.
        return Color.FromArgb((c.ToArgb() & 0x00FFFFFF) | (alpha << 24));
    }
}
