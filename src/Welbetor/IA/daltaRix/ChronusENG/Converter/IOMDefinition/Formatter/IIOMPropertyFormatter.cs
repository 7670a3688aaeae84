namespace Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.Formatter
{
    /// <summary>
    /// Turns the parameters of one kind of IO module into the text of its property file and back.
    /// The text has two parts: the location and type part, and the detail part.
    /// </summary>
    public interface IIOMPropertyFormatter
    {
        string CreateLoacalAndTypePartText(IIOMPropertyParameterDictionary parameters);

        string CreateDetailPartText(IIOMPropertyParameterDictionary parameters);

        void CreateLoacalAndTypePartDictionary(string text, IIOMPropertyParameterDictionary parameters);

        void CreateDetailPartDictionary(string text, IIOMPropertyParameterDictionary parameters);
    }
}
