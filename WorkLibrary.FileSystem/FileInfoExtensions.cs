using System;
using System.IO;
using System.Threading.Tasks;

namespace WorkLibrary.FileSystem
{
    public static class FileInfoExtensions
    {
        /// <summary>
        /// Copies a file and asynchronously updates the progress percent.
        /// </summary>
        /// <param name="file">The file to copy.</param>
        /// <param name="destination">The destination for this copy.</param>
        /// <param name="progressCallback">Called when the overall file progress percented is updated.</param>
        public static void CopyTo(this FileInfo file, FileInfo destination, Action<int> progressCallback)
        {
            // Two 1 MiB buffers let the next chunk be read while the previous chunk is still being
            // written.
            const int DefaultSize = 1048576;
            var buf1 = new byte[DefaultSize];
            var buf2 = new byte[DefaultSize];
            bool useBuffer1 = false;
            int lastPercent = 0;
            long fileLength = file.Length;
            float floatLength = fileLength;
            Task copyTask = null;
            int percent;
            int n;

            // Progress is reported only when the whole-number percent changes, after each chunk,
            // so the last report is 100. For example, 524288 of 2097152 bytes gives 25.
            using (var source = file.OpenRead())
            {
                using (var output = destination.OpenWrite())
                {
                    // OpenWrite does not truncate, so fixing the length here also drops any
                    // trailing bytes of a longer existing destination.
                    output.SetLength(source.Length);
                    long total = 0;
                    while (total < fileLength)
                    {
                        n = source.Read(useBuffer1 ? buf1 : buf2, 0, DefaultSize);
                        
                        // At most one write is in flight. The read above always fills the other
                        // buffer, and the wait happens before that buffer is handed to WriteAsync.
                        copyTask?.Wait();
                        copyTask = output.WriteAsync(useBuffer1 ? buf1 : buf2, 0, n);

                        useBuffer1 = !useBuffer1;
                        total += n;
                        if ((percent = (int)((total / floatLength) * 100)) != lastPercent)
                        {
                            progressCallback.Invoke(lastPercent = percent);
                        }
                    }

                    if (copyTask != null)
                    {
                        copyTask.Wait();
                    }
                }
            }
        }
    }
}
