/*
 * Holds the location of a redundancy value mismatch: project, station, node, unit, slot and IOM
 * type. ToString joins these into a backslash-separated path whose shape depends on whether a unit
 * is set. Unit 0 gives the FIO form and any other value the NIO form, and the station name picks
 * the folder word in each form. Equals compares all six fields, and GetHashCode hashes the path
 * text, so equal objects produce the same hash.
 */
using System;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 冗長情報不整合DataInfoクラス。
    /// project.xml内で参照されているEBDファイルの、
    /// 無効データに関する情報を保持します。
    /// </summary>
    public class InvalidDataDuplexValueMismatch : IInvalidDataInfo
    {
        #region コンストラクタ

        /// <summary>
        /// default constructor
        /// </summary>
        public InvalidDataDuplexValueMismatch()
        {
            // All numbers start at 0, so a default object renders in the FIO form.
            this.Project = new SystemProjectName(string.Empty);
            this.Station = new StationName(string.Empty);
            this.Node = 0;
            this.Slot = 0;
            this.Unit = 0;
            this.IOMType = string.Empty;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="project">Project</param>
        /// <param name="station">Station</param>
        /// <param name="node">Node</param>
        /// <param name="unit">Unit</param>
        /// <param name="slot">Slot</param>
        /// <param name="iomType">IOMType</param>
        public InvalidDataDuplexValueMismatch(SystemProjectName project, StationName station, int node, object unit, int slot, string iomType)
            : this(project, station, node, slot, iomType)
        {
            // The five-argument constructor runs first and sets everything except Unit, which is
            // assigned here. Null means no unit and stays 0; any other value must be a boxed int,
            // because the unboxing cast throws InvalidCastException for other types, even a boxed
            // short or long.
            if (unit == null)
            {
                this.Unit = 0;
            }
            else
            {
                this.Unit = (int)unit;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="project">Project</param>
        /// <param name="station">Station</param>
        /// <param name="node">Node</param>
        /// <param name="slot">Slot</param>
        /// <param name="iomType">IOMType</param>
        public InvalidDataDuplexValueMismatch(SystemProjectName project, StationName station, int node, int slot, string iomType)
        {
            // Only the reference arguments can be null; this constructor leaves Unit at its
            // default of 0, so its objects always use the FIO form.
            ArgumentChecker.CheckNull(project, "project");
            ArgumentChecker.CheckNull(station, "station");
            ArgumentChecker.CheckNull(node, "node");
            ArgumentChecker.CheckNull(slot, "slot");
            ArgumentChecker.CheckNull(iomType, "iomType");

            this.Project = project;
            this.Station = station;
            this.Node = node;
            this.Slot = slot;
            this.IOMType = iomType;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// プロジェクト名.
        /// </summary>
        public SystemProjectName Project { get; set; }

        /// <summary>
        /// ステーション名.
        /// </summary>
        public StationName Station { get; set; }

        /// <summary>
        /// ノード番号.
        /// </summary>
        public int Node { get; set; }

        /// <summary>
        /// ユニット番号.
        /// </summary>
        public int Unit { get; set; }

        /// <summary>
        /// スロット番号.
        /// </summary>
        public int Slot { get; set; }

        /// <summary>
        /// IOMタイプ.
        /// </summary>
        public string IOMType { get; set; } 

        #endregion

        #region パブリック メソッド
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
        {
            // Unit 0 selects the path without a unit; any non-zero value, including a negative
            // one, selects the form that includes it.
            var path = string.Empty;
            if (this.Unit == 0)
            {
                path = this.CreateFIOPath();
            }
            else
            {
                path = this.CreateNIOPath();
            }
            return path;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Hashing the rendered path keeps the hash consistent with Equals, since equal fields
            // give the same text.
            return this.ToString().GetHashCode();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>Same or not</returns>
        public override bool Equals(object obj)
        {
            InvalidDataDuplexValueMismatch info = obj as InvalidDataDuplexValueMismatch;
            if (ReferenceEquals(info, null))
            {
                return false;
            }

            // object.Equals accepts null on either side, so two null projects or two null stations
            // count as equal here.
            if (!object.Equals(this.Project, info.Project))
            {
                return false;
            }

            if (!object.Equals(this.Station, info.Station))
            {
                return false;
            }

            if (this.Node != info.Node)
            {
                return false;
            }

            if (this.Unit != info.Unit)
            {
                return false;
            }

            if (this.Slot != info.Slot)
            {
                return false;
            }

            // String == compares by value, ordinally, and treats two nulls as equal.
            if (this.IOMType != info.IOMType)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// op operator ==
        /// </summary>
        /// <param name="c1">InvalidDataDuplexValueMismatch object</param>
        /// <param name="c2">InvalidDataDuplexValueMismatch object</param>
        /// <returns>c1 equal c2 return true, else return false.</returns>
        public static bool operator ==(InvalidDataDuplexValueMismatch c1, InvalidDataDuplexValueMismatch c2)
        {
            if (ReferenceEquals(c1, c2))
            {
                return true;
            }

            if (ReferenceEquals(c1, null))
            {
                return false;
            }

            return c1.Equals(c2);
        }

        /// <summary>
        /// op operator !=
        /// </summary>
        /// <param name="c1">InvalidDataDuplexValueMismatch object</param>
        /// <param name="c2">InvalidDataDuplexValueMismatch object</param>
        /// <returns>c1 not equal c2 return true, else return false.</returns>
        public static bool operator !=(InvalidDataDuplexValueMismatch c1, InvalidDataDuplexValueMismatch c2)
        {
            return !(c1 == c2);
        }
        #endregion

        #region プライベート メソッド
        /// <summary>
        /// CreateFIOPath
        /// </summary>
        /// <returns>FIO path</returns>
        private string CreateFIOPath()
        {
            var nodeType = "";
            // A station name starting with "FCS" gets the IOM folder; any other station gets FIO.
            if (this.Station.Name.StartsWith("FCS"))
                nodeType = "IOM";
            else
                nodeType = "FIO";
            // Example: project P, station FCS01, node 1, slot 3 and IOM type X give
            // P\FCS01\IOM\Node1\3X; slot and type are joined with no separator.
            return string.Format(CultureInfo.InvariantCulture, @"{0}\{1}\{2}\Node{3}\{4}{5}", this.Project.Name, this.Station.Name, nodeType, this.Node, this.Slot, this.IOMType);
        }

        /// <summary>
        /// CreateNIOPath
        /// </summary>
        /// <returns>NIO path</returns>
        private string CreateNIOPath()
        {
            var nodeType = "";
            // Same station test as the FIO form, but it chooses between IOM2 and N-IO.
            if (this.Station.Name.StartsWith("FCS"))
                nodeType = "IOM2";
            else
                nodeType = "N-IO";
            // Example: the same values with unit 2 give P\FCS01\IOM2\Node1\2-3X, with the unit and
            // slot joined by a hyphen; a station such as SCS01 would get N-IO instead of IOM2.
            return string.Format(CultureInfo.InvariantCulture, @"{0}\{1}\{2}\Node{3}\{4}-{5}{6}", this.Project.Name, this.Station.Name, nodeType, this.Node, this.Unit, this.Slot, this.IOMType);
        }
        #endregion
    }
}
