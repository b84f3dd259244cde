/*
 * Builds a unique file path in the user's temp folder with a given extension, without creating the
 * file.
 */
using System;
using System.IO;

namespace Foundation
{
    public class TempFileNameGenerator
    {
        public string GenTempFileNameWithExtension(string extension)
        {
            var tempFilePath = Path.GetTempPath();
            // The "N" format gives 32 hex digits with no hyphens.
            var tempFileName = Guid.NewGuid().ToString("N");
            var partiallyCorrect = Path.Combine(tempFilePath, tempFileName);
            // ChangeExtension adds the dot when missing, so "tmp" yields a name like <guid>.tmp.
            return Path.ChangeExtension(partiallyCorrect, extension);
        }
    }
}
