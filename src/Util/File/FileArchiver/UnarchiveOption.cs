/*
 * Supplies the extract password, which must be non-empty, and the 7-Zip -w working directory.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.File.FileArchiver
{
    public class UnarchiveOption : IBasicArchiveOption
    {
        public string Password
        {
            get;
            set;
        }

        public string TmpDir
        {
            get;
            set;
        }
    }
}
