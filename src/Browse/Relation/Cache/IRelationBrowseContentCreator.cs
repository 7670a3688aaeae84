/*
 * Internal contract that turns relation-browse caches into the public views that
 * IRelationBrowseService returns. It builds message-referring alarm profile views from cache
 * entries grouped by AlarmProfileId. It builds sequence library assignments from entries grouped
 * by name and type pair. It builds the IO parameter profile update list from a package of caches.
 * Both dictionary methods keep their input key type in the output, and a system browse content
 * creator is exposed alongside.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache
{
    interface IRelationBrowseContentCreator
    {
        ISystemBrowseContentCreator SystemBrowseContentCreator { get; }

        IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfoForMessage>> CreateMessageReferringAlarmProfile(
            IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfoForMessageCache>> cache);

        IDictionary<SequenceLibraryNameTypePair, IEnumerable<ISequenceLibraryAssignment>> CreateSequenceLibraryAssignments(
            IDictionary<SequenceLibraryNameTypePair, IEnumerable<SequenceLibraryAssignmentCache>> value);

        IEnumerable<IIOParameterProfileUpdateInfo> CreateIOParameterProfileUpdateInfoList(
            IIOParameterProfileUpdateInfoPackage value);
    }
}
