/*
 * Serializable record of an IDefine output configuration's project name and version, created
 * either directly or through Parse from an IDefineConfigurationInfo, used here under the alias
 * SCSIDefConfInfo.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

using SCSIDefConfInfo = Welbetor.IA.daltaRix.ChronusENG.DataModel.RS.IDefine.IDefineConfigurationInfo;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	[DataContract]
	public class SCSIDefineOutputConfigurationCache
	{
		// <property type="string" name="ProjectName" accessor="get" />
		[DataMember]
		public string ProjectName
		{
			get;
			private set;
		}

		// <property type="string" name="Version" accessor="get" />
		[DataMember]
		public string Version
		{
			get;
			private set;
		}

		public SCSIDefineOutputConfigurationCache(string projectName, string version)
		{
			// Both values go through ArgumentChecker.CheckNull before assignment.
			ArgumentChecker.CheckNull(projectName, "projectName");
			ArgumentChecker.CheckNull(version, "version");

			this.ProjectName = projectName;
			this.Version = version;
		}

		/// <summary>
		/// Parse checks its source, then copies only ProjectName and Version into a new cache, so
		/// those two values also face the constructor's checks.
		/// </summary>
		public static SCSIDefineOutputConfigurationCache Parse(SCSIDefConfInfo scsIDefineOutputConf)
		{
			ArgumentChecker.CheckNull(scsIDefineOutputConf, "scsIDefineOutputConf");
			return new SCSIDefineOutputConfigurationCache(
				scsIDefineOutputConf.ProjectName,
				scsIDefineOutputConf.Version);
		}
	}
}
