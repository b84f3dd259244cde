/*
 * Collects written bytes in memory and, on Flush or Dispose, decodes them as UTF-8 and stores the
 * text in slide tags through SlideTagContainer, one tag per ChunkSize characters. Reading, seeking
 * and length throw NotSupportedException. Flush leaves higher-numbered chunks from a longer
 * earlier save in place, so Cleanup is the way to remove them before a new save.
 */
using System;
using System.IO;
using System.Text;

namespace LORBEREL.Common.Utility
{
    /// <summary>
    /// A write-only stream over a slide's tags. What is written is UTF-8 text; on Flush and on
    /// Dispose it is stored in chunks of ChunkSize characters under the numbered names
    /// PPTSTREAM_CHUNK_0, PPTSTREAM_CHUNK_1 and so on.
    /// </summary>
    public class PptStream : Stream
    {
        public const int ChunkSize = 1024;
        private const string ChunkTagPrefix = "PPTSTREAM_CHUNK_";

        private readonly SlideTagContainer _container;
        private readonly MemoryStream _buffer = new MemoryStream();

        public PptStream(SlideTagContainer container)
        {
            _container = container;
        }

        public override bool CanRead
        {
            get { return false; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override long Length
        {
            get { throw new NotSupportedException(); }
        }

        public override long Position
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Deletes every chunk an earlier save left in the tags.
        /// </summary>
        public void Cleanup()
        {
            // The walk stops at the first chunk name whose tag reads empty.
            for (int i = 0; _container.GetTag(ChunkTagPrefix + i).Length > 0; i++)
            {
                _container.DeleteTag(ChunkTagPrefix + i);
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _buffer.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            // GetBuffer returns the whole backing array, which can be longer than the data, so
            // only Length bytes are decoded.
            var text = Encoding.UTF8.GetString(_buffer.GetBuffer(), 0, (int)_buffer.Length);
            // The buffer is never cleared, so each Flush rewrites every chunk from the start. For
            // example, 2500 characters give chunks 0, 1 and 2, holding 1024, 1024 and 452
            // characters.
            for (int i = 0; i * ChunkSize < text.Length; i++)
            {
                _container.SetTag(ChunkTagPrefix + i, text.Substring(i * ChunkSize, Math.Min(ChunkSize, text.Length - i * ChunkSize)));
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only an explicit Dispose flushes; the finalizer path skips it.
                Flush();
            }
            base.Dispose(disposing);
        }
    }
}
