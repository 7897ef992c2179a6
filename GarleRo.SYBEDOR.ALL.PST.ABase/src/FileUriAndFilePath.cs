/*
 * Pairs a file URI with a local file path, for use in transfer lists.
 */
namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    public class FileUriAndFilePath
    {
        public string FileUri { get; set; }

        public string FilePath { get; set; }
    }
}
