/*
 * Parses a module's alarm attribute XML stream into alarms, each with a tag id, tag name, model,
 * alarm status text and its attribute name/value pairs in file order. It then reports the number
 * read to an optional logger.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.AlarmAttribute;
using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Export
{
    /// <summary>
    /// Reads the alarms of a module's alarm attribute file:
    /// &lt;Alarms&gt;&lt;Alarm TagID="1" TagName="FIC100" Model="PID" AlarmStatus="HI"&gt;
    /// &lt;AlarmAttribute Name="PRIORITY" Value="HIGH"/&gt;...&lt;/Alarm&gt;...&lt;/Alarms&gt;.
    /// </summary>
    public class AlarmsReader : IAlarmsReader
    {
        /// <summary>
        /// Null when built without a logger, and each use checks for that.
        /// </summary>
        private readonly ILogger logger;

        /// <param name="logger">Where to tell of what is read; null for nowhere.</param>
        public AlarmsReader(ILogger logger)
        {
            this.logger = logger;
        }

        public IEnumerable<Alarm> ReadAlarmAttributes(Stream stream)
        {
            if (stream == null) { throw new ArgumentNullException("stream"); }
            // The outer ToList parses everything here, so a missing or non-numeric TagID throws
            // during this call. Missing TagName, Model or AlarmStatus attributes become null, and
            // repeated attribute names are all kept in the list.
            var alarms = XDocument.Load(stream).Root.Elements("Alarm").Select(e => new Alarm
            {
                TagID = int.Parse((string)e.Attribute("TagID"), CultureInfo.InvariantCulture),
                TagName = (string)e.Attribute("TagName"),
                Model = (string)e.Attribute("Model"),
                AlarmStatus = (string)e.Attribute("AlarmStatus"),
                AlarmAttributes = e.Elements("AlarmAttribute").Select(a => new AlarmProfile.AlarmAttribute
                {
                    Name = (string)a.Attribute("Name"),
                    Value = (string)a.Attribute("Value")
                }).ToList()
            }).ToList();
            if (this.logger != null)
            {
                // Counts alarms, not attributes, so an empty Alarms element logs 0.
                this.logger.Debug("Alarms read: " + alarms.Count);
            }
            return alarms;
        }
    }
}
