using System;

namespace VALMELIX.Helpers
{
    public static class VersionExtension
    {
        /// <summary>
        /// Версия в виде "1.32.0": всегда три числа, номер сборки — четвёртым, если он есть
        /// </summary>
        public static string ToStringAPS(this Version version)
        {
            string text = $"{version.Major}.{version.Minor}.{Math.Max(version.Build, 0)}";
            return version.Revision > 0 ? $"{text}.{version.Revision}" : text;
        }
    }
}
