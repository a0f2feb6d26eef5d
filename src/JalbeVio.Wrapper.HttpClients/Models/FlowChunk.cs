/*
 * One slice of a file uploaded in parts, carrying its position, sizes, shared upload identifier,
 * bytes and media type.
 */
namespace JalbeVio.Wrapper.HttpClients.Models
{
    public class FlowChunk
    {
        public int ChunkNumber { get; set; }
        public long ChunkSize { get; set; }
        public long TotalSize { get; set; }
        public string Identifier { get; set; }
        public string FileName { get; set; }
        public int TotalChunks { get; set; }
        public byte[] FileBytes { get; set; }
        public string FileMediaType { get; set; }
    }
}
