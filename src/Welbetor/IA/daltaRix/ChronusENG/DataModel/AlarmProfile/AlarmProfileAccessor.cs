/*
 * Parses an alarm profile XML stream into profile records, each with a revision number and its
 * attributes keyed by attribute name, and returns the full list once parsing ends.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.AlarmProfile
{
    /// <summary>
    /// Reads the alarm profiles of an alarm profile file:
    /// &lt;AlarmProfiles&gt;&lt;AlarmProfile ID="..." Revision="3"&gt;
    /// &lt;AlarmAttribute Name="PRIORITY" Value="HIGH"/&gt;...&lt;/AlarmProfile&gt;...&lt;/AlarmProfiles&gt;.
    /// </summary>
    public class AlarmProfileAccessor : IAlarmProfileReader
    {
        public IEnumerable<AlarmProfile> GetAlarmProfiles(Stream stream)
        {
            if (stream == null) { throw new ArgumentNullException("stream"); }
            // ToList runs the query right away, so a missing or non-numeric Revision throws during
            // this call; an attribute name that repeats or is missing within one profile also
            // throws, from ToDictionary.
            return XDocument.Load(stream).Root.Elements("AlarmProfile").Select(e => new AlarmProfile
            {
                AlarmProfileID = (string)e.Attribute("ID"),
                AlarmProfileRevision = long.Parse((string)e.Attribute("Revision"), CultureInfo.InvariantCulture),
                Attributes = e.Elements("AlarmAttribute").Select(a => new AlarmAttribute
                {
                    Name = (string)a.Attribute("Name"),
                    Value = (string)a.Attribute("Value")
                }).ToDictionary(a => a.Name)
            }).ToList();
        }
    }
}
