/*
 * Converts file paths between absolute form and a form relative to a base folder. The two methods
 * are meant as inverses: a path made relative to a folder resolves back to the same absolute path
 * against that folder.
 */
using System;
using System.IO;
using System.Linq;

namespace PartsComposition
{
    public static class PathConverter
    {
        public static string RelativePathToAbsolutePath(string path, string basePath)
        {
            // Empty and already rooted paths come back unchanged, so an absolute file name passes
            // straight through.
            if (String.IsNullOrEmpty(path) || Path.IsPathRooted(path))
            {
                return path;
            }
            return Path.GetFullPath(Path.Combine(basePath, path));
        }

        /// <summary>
        /// Folders are compared without case, as on Windows; e.g. C:\a\b\x.png from C:\a\c gives
        /// ..\b\x.png.
        /// </summary>
        public static string AbsolutePathToRelativePath(string path, string basePath)
        {
            char sep = Path.DirectorySeparatorChar;
            // Trimming a trailing separator keeps a base like C:\a\c\ from giving an empty last
            // segment, which would add one ".." too many.
            string[] from = Path.GetFullPath(basePath).TrimEnd(sep).Split(sep);
            string[] to = Path.GetFullPath(path).Split(sep);
            int common = 0;
            // Counts the leading folder names both paths share; e.g. base C:\a\b\c and target
            // C:\a\x.png share two ("C:" and "a"), so two ".." segments and then x.png follow.
            while (common < from.Length && common < to.Length && String.Equals(from[common], to[common], StringComparison.OrdinalIgnoreCase))
            {
                common++;
            }
            return String.Join(sep.ToString(), Enumerable.Repeat("..", from.Length - common).Concat(to.Skip(common)));
        }
    }
}
