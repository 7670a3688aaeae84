/*
 * Holds a record linking a generic tag name and its position (index and array number) to a
 * concrete tag name; every value is fixed by the constructor.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    public class GenericTag
    {
        public int Index { get; private set; }
        public string GenericTagName { get; private set; }
        public int ArrayNumber { get; private set; }
        public string TagName { get; private set; }

        public GenericTag(int index, string genTagName, int arrayNumber, string tagName)
        {
            this.Index = index;
            this.GenericTagName = genTagName;
            this.ArrayNumber = arrayNumber;
            this.TagName = tagName;
        }
    }
}
