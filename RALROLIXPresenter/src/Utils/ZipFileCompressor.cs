using System;
using System.IO;
using System.IO.Compression;
using System.IO.Packaging;

namespace RALROLIXPresenter.Utils
{
    /// <summary>
    /// Adds single files to a zip built with System.IO.Packaging, which also writes a content-types
    /// entry into the archive.
    /// </summary>
    class ZipFileCompressor
    {

        private const long BUFFER_SIZE = 4096;
        /// <summary>
        /// Adds a file into a zip file with a .zip ext.
        /// </summary>
        /// <param name="zipFilename">The name of the zip file. Probably should be called something 
        /// like FileStore.zip</param>
        /// <param name="fileToAdd">The name of the file to zip</param>
        public static void AddFileToZip(string zipFilename, string fileToAdd)
        {
            // OpenOrCreate adds to an existing archive, so the same zip name used more than once
            // collects several files.
            using (Package zip = System.IO.Packaging.Package.Open(zipFilename, FileMode.OpenOrCreate))
            {

                // I need a relative Uri, using a Package ensures the URI 
                // is escaped correctly
                string destFilename = ".\\" + Path.GetFileName(fileToAdd);
                // Only the file name is kept, so two files with the same name map to the same
                // part.
                Uri uri = PackUriHelper.CreatePartUri(new Uri(destFilename, UriKind.Relative));

                // if this already exists, just delete it. The user has
                // set the option to add this file
                if (zip.PartExists(uri))
                {
                    zip.DeletePart(uri);
                }

                // The content type is left empty.
                PackagePart part = zip.CreatePart(uri, "", CompressionOption.Normal);
                using (FileStream fileStream = new FileStream(fileToAdd, FileMode.Open, FileAccess.Read))
                {
                    using (Stream dest = part.GetStream())
                    {
                        CopyStream(fileStream, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Does a buffered read/write of 4096 bytes
        /// </summary>
        /// <param name="inputStream"></param>
        /// <param name="outputStream"></param>
        private static void CopyStream(FileStream inputStream, Stream outputStream)
        {
            // For files smaller than 4096 bytes the buffer shrinks to the file length, for example
            // 100 bytes gives a 100-byte buffer.
            var bufferSize = inputStream.Length < BUFFER_SIZE ? inputStream.Length : BUFFER_SIZE;
            var buffer = new byte[bufferSize];
            int bytesRead = 0;
            while ((bytesRead = inputStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                outputStream.Write(buffer, 0, bytesRead);
            }
        }
    }
}
