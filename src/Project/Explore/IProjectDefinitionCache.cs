namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
  using System;

  /// <summary>
  /// Immutable project cache.
  /// </summary>
  public interface IProjectDefinitionCache
  {
    /// <summary>
    /// Gets or Sets Project ID
    /// </summary>
    /// <returns>Project ID</returns>
    ProjectId ProjectId { get; set; }

    /// <summary>
    /// Gets or Sets Name
    /// </summary>
    /// <returns>Project Name</returns>
    string Name { get; set; }

    /// <summary>
    /// Gets or sets Description
    /// </summary>
    /// <returns>Description of Project</returns>
    string Description { get; set; }

    /// <summary>
    /// Gets or Sets Freeze Mode
    /// </summary>
    /// <returns>Freezed Status</returns>
    bool IsFreezed { get; set; }

    /// <summary>
    /// Gets or sets Repository Path
    /// </summary>
    /// <returns>Project Folder Path</returns>
    string RepositoryPath { get; set; }

    /// <summary>
    /// Gets or Sets File Format Version
    /// </summary>
    /// <returns>File Format of Project</returns>
    uint FileFormatVersion { get; set; }

    /// <summary>
    /// Gets or sets the serial number of this project.
    /// </summary>
    /// <returns>Project Serial Number</returns>
    ProjectSerialNumber SerialNumber { get; set; }

    /// <summary>
    /// Gets or Sets Create User
    /// </summary>
    /// <returns>User Name</returns>
    AccountInfo CreateUser { get; set; }

    /// <summary>
    /// Gets or Sets Created Date
    /// </summary>
    /// <returns>Date Time string as UTC</returns>
    DateTime CreatedDate { get; set; }

    /// <summary>
    /// Gets or Sets Updated Date
    /// </summary>
    /// <returns>Date Time string as UTC</returns>
    DateTime UpdatedDate { get; set; }
  }
}
