using System.IO;

namespace ZenveNo.DalneLor.FileAccess
{
    // Summary: Manages an input and an output file.
    public interface IFileManager
    {
        // Summary: Deletes the output XML.
        void DeleteOutputXml();

        // Summary: Writes the input XML.
        void WriteInputXml(Stream inputXml);
        
        // Summary: Reads the output XML.
        Stream ReadOutputXml();
    }
}
