/*
 * Derives a single engineered service type from a list of file records by mapping each record's
 * file type to a service category. Every matched file must map to the same category, or the scan
 * stops with an exception. The token overload turns tokens into records and passes them to the
 * list overload. A shared check compares the running result with each new category before it is
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	internal class EngineeredPathParser
	{
		public EngineeredServiceType GetServiceType(IList<Rpr> fileList)
		{
			if (fileList == null) {
				throw new ArgumentNullException("fileList");
			}
			
			// This stays Unspecified when the list is empty or when no file type matches a case,
			// because the switch has no default.
			EngineeredServiceType serviceType = EngineeredServiceType.Unspecified;
			
			foreach (Rpr rpr in fileList) {
				switch (rpr.FileType) {
					case FileType.IOList:
					case FileType.IODefinition:
						// The check runs before the assignment. For example, IOList then
						// IODefinition both give IO and pass, but IOList then ControlLogic throws
						// because IO differs from TagParameter.
						CheckServiceType(serviceType, EngineeredServiceType.IO);
						serviceType = EngineeredServiceType.IO;
						break;
						
					case FileType.SafetyIOList:
					case FileType.SafetyIODefinition:
						CheckServiceType(serviceType, EngineeredServiceType.SafetyIO);
						serviceType = EngineeredServiceType.SafetyIO;
						break;
						
					case FileType.IOMDefinition:
					case FileType.VPNodeProperty:
						CheckServiceType(serviceType, EngineeredServiceType.IOM);
						serviceType = EngineeredServiceType.IOM;
						break;
						
					case FileType.SafetyIOMDefinition:
					case FileType.RSNodeProperty:
						CheckServiceType(serviceType, EngineeredServiceType.SafetyIOM);
						serviceType = EngineeredServiceType.SafetyIOM;
						break;
						
					case FileType.CommIOList:
					case FileType.CommDefinition:
						CheckServiceType(serviceType, EngineeredServiceType.CommunicationData);
						serviceType = EngineeredServiceType.CommunicationData;
						break;
						
					case FileType.ControlLogic:
						CheckServiceType(serviceType, EngineeredServiceType.TagParameter);
						serviceType = EngineeredServiceType.TagParameter;
						break;
						
					case FileType.AlarmAttribute:
						CheckServiceType(serviceType, EngineeredServiceType.AlarmAttribute);
						serviceType = EngineeredServiceType.AlarmAttribute;
						break;
						
					case FileType.TuningParameter:
						CheckServiceType(serviceType, EngineeredServiceType.TuningParameter);
						serviceType = EngineeredServiceType.TuningParameter;
						break;
						
					case FileType.AlarmProfile:
						CheckServiceType(serviceType, EngineeredServiceType.AlarmProfile);
						serviceType = EngineeredServiceType.AlarmProfile;
						break;
						
					case FileType.SafetyCommDataList:
					case FileType.SafetyCommIODefinition:
						CheckServiceType(serviceType, EngineeredServiceType.SafetyCommunicationData);
						serviceType = EngineeredServiceType.SafetyCommunicationData;
						break;
				}
			}
			
			return serviceType;
		}
		
		public EngineeredServiceType GetServiceType(IList<IFileToken> tokenList)
		{
			if (tokenList == null) {
				throw new ArgumentNullException("tokenList");
			}
			
			// ToList runs GetRpr on every token before any type is checked.
			IList<Rpr> fileList = tokenList.Select(token => token.GetRpr()).ToList();
			return GetServiceType(fileList);
		}
		
		private void CheckServiceType(EngineeredServiceType before, EngineeredServiceType after)
		{
			// Because the start value is Unspecified, the first matching file may set any type,
			// and repeats of the same type pass.
			if ((before != EngineeredServiceType.Unspecified) && (before != after)) {
				throw new InvalidDataException(
					ErrorCodeDetailServerServiceEngineeredService.EngineeredInvalidArgument_NotSupportedServiceTypePair,
					"Specified file list includes Engineered service types witch of is not supported pair."
				);
			}
		}
	}
}
