namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
  using System;

  /// <summary>
  /// Immutable project definition
  /// </summary>
  public interface IProjectDefinition
  {
    /// <summary>
    /// Get Project ID
    /// </summary>
    /// <returns>Project ID</returns>
    ProjectId ProjectId { get; }

    /// <summary>
    /// Get Name
    /// </summary>
    /// <returns>Project Name</returns>
    string Name { get; }

    /// <summary>
    /// Get Description
    /// </summary>
    /// <returns>Description of Project</returns>
    string Description { get; }

    /// <summary>
    /// Get Freeze Mode
    /// </summary>
    /// <returns>if true, project status has freezed.</returns>
    bool IsFreezed { get; }

    /// <summary>
    /// Get Repository Uri
    /// </summary>
    /// <returns>Repository Uri</returns>
    Uri RepositoryUri { get; }

    /// <summary>
    /// Get the serial number of this project.
    /// </summary>
    /// <returns>Project Serial Number</returns>
    ProjectSerialNumber SerialNumber { get; }

    /// <summary>
    /// Get Create User
    /// </summary>
    /// <returns>User Name</returns>
    AccountInfo CreateUser { get; }

    /// <summary>
    /// Get Created Date
    /// </summary>
    /// <returns>Date Time string as UTC</returns>
    DateTime CreatedDate { get; }

    /// <summary>
    /// Get Updated Date
    /// </summary>
    /// <returns>Date Time string as UTC</returns>
    DateTime UpdatedDate { get; }
  }
}
