/*
 * Builds ChangeSetInformation from an extracted log entry and widens deleted directories into
 * their contents. Each relative path in the log becomes an Rpr key. For the entries flagged as
 * deleted directories, the repository channel lists items as of the change set before this one.
 * Each listed item that is not already a key is recorded as a Delete with no content or property
 * change. The filled map, the author, the time and the additional revision-property information
 * then go into the result.
 */
using System;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter
{
	internal class SvnDeletedDirectoryExplorer : ISvnDeletedDirectoryExplorer
	{
		private readonly ProjectId projectId;

		private readonly IUrpCreator urpCreator;

		private readonly IRepositoryOperationServiceChannel repositoryOperationServiceChannel;

		public SvnDeletedDirectoryExplorer(
			ProjectId projectId,
			IUrpCreator urpCreator,
			IRepositoryOperationServiceChannel repositoryOperationServiceChannel)
		{
			this.projectId = projectId;
			this.urpCreator = urpCreator;
			this.repositoryOperationServiceChannel = repositoryOperationServiceChannel;
		}

		public ChangeSetInformation CreateChangeSetInformation(LogEventArgs extractedLog)
		{
			var targetRpr2ChangeItem = extractedLog.RelaviePath2ChangeItem.ToDictionary(x => new Rpr(x.Key), x => x.Value);
			var targetRprs = targetRpr2ChangeItem.Where(x => x.Value.IsDeletedDirectory).Select(x => x.Key);

			var prevChangeSetId = extractedLog.ChangeSetId.ToLong();

			// The lookup is skipped when the id is 0, because there is no earlier set to query,
			// and when no entry is a deleted directory; for change set 12, for example, the
			// listing is taken at 11.
			if (0 < prevChangeSetId &&
				0 < targetRprs.Count())
			{
				var additionalRpr2ChangeItem = this.repositoryOperationServiceChannel.GetList(
				    this.projectId,
				    targetRprs,
				    true,
				    new ChangeSetId(prevChangeSetId - 1));
				foreach (var x in additionalRpr2ChangeItem)
				{
				    if (!targetRpr2ChangeItem.ContainsKey(x.Rpr))
				    {
				        targetRpr2ChangeItem.Add(
				            x.Rpr,
				            new ChangeItem(
				                contentModified: false,
				                propertiesModified: false,
				                nodeKind: x.NodeKind,
				                action: ChangeActionType.Delete));
				    }
				}
			}

			return new ChangeSetInformation(
				extractedLog.ChangeSetId,
				extractedLog.Author,
				extractedLog.CommitedTime,
				targetRpr2ChangeItem,
				ChangeSetPropertyHelper.GetAdditionalChangeSetInformation(extractedLog.RevisionProperties),
				this.urpCreator);
		}
	}
}
