/*
 * Defines two data types for file synchronisation. SyncId wraps a long, and its hash code and
 * IEquatable comparison both use Id. SyncInfo carries the sync id, path, optional last upload
 * time, filter string and subsystem type, set by its constructor or through DataMember properties
 * for serialisation.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync.Enums;
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
   public class SyncId : IEquatable<SyncId>
   {
      public SyncId()
      {
      }

      public SyncId(long id)
      {
         Id = id;
      }

      [DataMember]
      public long Id { get; set; }

      public override int GetHashCode()
      {
         return Id.GetHashCode();
      }

      /// <summary>
      /// Implemented explicitly, so this comparison is reached only through an
      /// IEquatable&lt;SyncId&gt; reference, such as EqualityComparer&lt;SyncId&gt;.Default; Equals
      /// called on a SyncId variable uses object.Equals.
      /// </summary>
      bool IEquatable<SyncId>.Equals(SyncId other)
      {
         if (other == null)
         {
            return false;
         }

         return Id == other.Id;
      }

   }

   [DataContract]
   public class SyncInfo : ISyncInfo
   {
      public SyncInfo()
      {
      }

      public SyncInfo(long syncId, string path, DateTime? dateTime, string filterString, SubSystemType subSystemType)
      {
         this.SyncId = syncId;
         this.Path = path;
         this.LastUploadDateTime = dateTime;
         this.FilterString = filterString;
         this.SubSystemType = subSystemType;
      }

      [DataMember]
      public long SyncId { get; set; }

      [DataMember]
      public string Path { get; set; }

      [DataMember]
      public DateTime? LastUploadDateTime { get; set; }

      [DataMember]
      public string FilterString { get; set; }

      [DataMember]
      public SubSystemType SubSystemType { get; set; }
   }
}
