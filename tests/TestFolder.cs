using System;
using System.IO;

namespace SelsaRen.Propagate.Tests
{
    /// <summary>
    /// A fresh folder for one test's files.
    /// </summary>
    internal static class TestFolder
    {
        internal static string Make()
        {
            string folder = Path.Combine(Path.GetTempPath(), "propagate-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
