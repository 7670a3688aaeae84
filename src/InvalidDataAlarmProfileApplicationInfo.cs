/*
 * Describes one alarm status of a tag in an application module, reported by the alarm profile
 * check, with the profile id, module id and name, tag name and status as settable properties.
 * ToString gives a module/tag.status text that also drives the hash code, while Equals compares
 * all five properties.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Engineered.AlarmAttribute;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Invalid data of the alarm profile's existence check: an alarm status of a tag in an
    /// application module.
    /// </summary>
    public class InvalidDataAlarmProfileApplicationInfo : IInvalidDataInfo
    {
        /// <summary>
        /// The parameterless form leaves the four other properties null, so ToString returns an
        /// empty string until they are set.
        /// </summary>
        public InvalidDataAlarmProfileApplicationInfo()
        {
            AlarmProfileId = new AlarmProfileId(Guid.Empty);
        }

        public InvalidDataAlarmProfileApplicationInfo(AlarmProfileId alarmProfileId, ApplicationModuleId moduleId, ApplicationModuleName moduleName, TagName tagName, AlarmStatus alarmStatus)
        {
            // Only the profile id is checked; the other parts may be null.
            if (alarmProfileId == null)
            {
                throw new ArgumentNullException("alarmProfileId");
            }

            AlarmProfileId = alarmProfileId;
            ModuleId = moduleId;
            ModuleName = moduleName;
            TagName = tagName;
            AlarmStatus = alarmStatus;
        }

        public AlarmProfileId AlarmProfileId { get; set; }

        public ApplicationModuleId ModuleId { get; set; }

        public ApplicationModuleName ModuleName { get; set; }

        public TagName TagName { get; set; }

        public AlarmStatus AlarmStatus { get; set; }

        /// <summary>"module/tag.status", or empty while a part is missing.</summary>
        public override string ToString()
        {
            // Any null part gives an empty string. For example, module M1, tag T1 and status HH
            // give M1/T1.HH.
            if (ModuleName == null || ModuleName.Name == null || TagName == null || TagName.Name == null || AlarmStatus == null || AlarmStatus.Status == null)
            {
                return string.Empty;
            }
            return string.Format("{0}/{1}.{2}", ModuleName.Name, TagName.Name, AlarmStatus.Status);
        }

        public override int GetHashCode()
        {
            // Hashes the ToString text, so every object with a missing part shares the empty
            // string's hash.
            return ToString().GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as InvalidDataAlarmProfileApplicationInfo;
            return other != null
                && Equals(AlarmProfileId, other.AlarmProfileId)
                && Equals(ModuleId, other.ModuleId)
                && Equals(ModuleName, other.ModuleName)
                && Equals(TagName, other.TagName)
                && Equals(AlarmStatus, other.AlarmStatus);
        }
    }
}
