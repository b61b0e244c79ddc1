/*
 * Holds a third static INI document, loaded by InitStaticNcMananger, which creates an empty file
 * first when the path does not exist.
 */
using System;

using IniParser;
using IniParser.Model;
using System.IO;

namespace SelmeVio.FileOp
{
    public class StaticParaForNC
    {
        static StaticParaForNC()
        {
            _staticncFileParser = new FileIniDataParser();
        }

        public static void InitStaticNcMananger(string staticncFilePath)
        {
            try
            {
                if (!File.Exists(staticncFilePath))
                {
                    FileStream fs = new FileStream(staticncFilePath, FileMode.CreateNew);
                    fs.Close();
                }
                // Each call replaces the shared document; until the first call _staticNCData is
                // null.
                _staticNCData = _staticncFileParser.ReadFile(staticncFilePath);
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        
        
        public static IniData _staticNCData;

        private static FileIniDataParser _staticncFileParser;

    }
    

}
