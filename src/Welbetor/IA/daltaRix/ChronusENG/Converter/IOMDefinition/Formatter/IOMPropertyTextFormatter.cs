/*
 * Turns an IO module's parameters into two text sections and reads them back. Writing goes through
 * the parameters' Keys in their own order. Exact key lists decide whether a key goes to the
 * location and type section or the detail section. The header keys are left out of both. Reading
 * scans the whole text, follows the '#' section headers, and stores each NAME=VALUE line of the
 * wanted section as a string. So a value written from an int or double comes back as text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.Formatter
{
    /// <summary>
    /// The property file text of an IO module: a "# LOCATION_AND_TYPE" section and a "# DETAIL"
    /// section, one "NAME=VALUE" line per parameter. The location and type part holds the
    /// parameters the file's place and kind give (FCS, NODE, SLOT, IOM_TYPE); the detail part
    /// holds the rest, apart from the server header's own values (IO_MODULE_ID, VP_PROJECT).
    /// </summary>
    public class IOMPropertyTextFormatter : IIOMPropertyFormatter
    {
        private const string LocalAndTypeSection = "# LOCATION_AND_TYPE";
        private const string DetailSection = "# DETAIL";
        private static readonly string[] LocalAndTypeKeys = { "FCS", "NODE", "SLOT", "IOM_TYPE" };
        /// <summary>
        /// These keys are skipped by the detail part and are not among the location keys, so
        /// neither text carries them.
        /// </summary>
        private static readonly string[] HeaderKeys = { "IO_MODULE_ID", "VP_PROJECT" };

        public string CreateLoacalAndTypePartText(IIOMPropertyParameterDictionary parameters)
        {
            // The header comes first so that ReadSection, which matches headers exactly, can find
            // the section again.
            var text = new StringBuilder(LocalAndTypeSection + "\r\n");
            foreach (var key in parameters.Keys)
            {
                // Array.IndexOf compares strings ordinally and case-sensitively, so "fcs" would go
                // to the detail part instead.
                if (Array.IndexOf(LocalAndTypeKeys, key) >= 0)
                {
                    AppendLine(text, key, parameters[key]);
                }
            }
            return text.ToString();
        }

        public string CreateDetailPartText(IIOMPropertyParameterDictionary parameters)
        {
            var text = new StringBuilder(DetailSection + "\r\n");
            foreach (var key in parameters.Keys)
            {
                if (Array.IndexOf(LocalAndTypeKeys, key) < 0 && Array.IndexOf(HeaderKeys, key) < 0)
                {
                    AppendLine(text, key, parameters[key]);
                }
            }
            return text.ToString();
        }

        public void CreateLoacalAndTypePartDictionary(string text, IIOMPropertyParameterDictionary parameters)
        {
            ReadSection(text, LocalAndTypeSection, parameters);
        }

        public void CreateDetailPartDictionary(string text, IIOMPropertyParameterDictionary parameters)
        {
            ReadSection(text, DetailSection, parameters);
        }

        private static void AppendLine(StringBuilder text, string key, object value)
        {
            // The invariant culture keeps numbers such as 1.5 as "1.5" on every machine. A null
            // value is written as "NAME=" with an empty value.
            text.Append(key).Append('=').Append(Convert.ToString(value, CultureInfo.InvariantCulture)).Append("\r\n");
        }

        private static void ReadSection(string text, string section, IIOMPropertyParameterDictionary parameters)
        {
            bool inSection = false;
            using (var reader = new StringReader(text))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Every '#' line switches the state, so lines before the first header are
                    // ignored. A header with extra spaces, such as "# DETAIL ", matches no
                    // section.
                    if (line.StartsWith("#", StringComparison.Ordinal))
                    {
                        inSection = line == section;
                        continue;
                    }
                    if (!inSection || line.Length == 0)
                    {
                        continue;
                    }
                    int separator = line.IndexOf('=');
                    // Throws when there is no '=' or the name is empty, as in "=5" or "FCS".
                    if (separator <= 0)
                    {
                        throw new FormatException("Not a NAME=VALUE line: " + line);
                    }
                    // The value is everything after the first '=', so "A=b=c" gives A = "b=c". A
                    // repeated name overwrites the earlier value.
                    parameters[line.Substring(0, separator)] = line.Substring(separator + 1);
                }
            }
        }
    }
}
