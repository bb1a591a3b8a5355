using System;
using System.Linq;

namespace Zenbeto.KNXApp.XMLGenerator.Utilities
{
    public static class RelativePaths
    {
        /// <summary>
        /// The path as seen from baseDir, in the program's Windows form: ".\" for a file under
        /// baseDir, one "..\" for each level above it, backslashes between the parts.
        /// </summary>
        public static string ToRelative(string path, string baseDir)
        {
            var seps = new[] { '\\', '/' };
            var p = path.Split(seps, StringSplitOptions.RemoveEmptyEntries);
            var b = baseDir.Split(seps, StringSplitOptions.RemoveEmptyEntries);
            int common = 0;
            while (common < p.Length && common < b.Length && string.Equals(p[common], b[common], StringComparison.OrdinalIgnoreCase))
                common++;
            var up = b.Length - common;
            var head = up == 0 ? "." : string.Join("\\", Enumerable.Repeat("..", up));
            return string.Join("\\", new[] { head }.Concat(p.Skip(common)));
        }
    }
}
