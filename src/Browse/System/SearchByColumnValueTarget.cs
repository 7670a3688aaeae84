/*
 * Defines a fixed set of search targets, each pairing a table kind with the column whose values
 * are searched. The targets are exposed as static fields and gathered in an All array. They are
 * value objects: equality, hashing and the text form all use both kind and column. Data-contract
 * attributes on the two properties let the pair be serialized, with values set through private
 * setters.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System {
    [DataContract]
    public class SearchByColumnValueTarget : IEquatable<SearchByColumnValueTarget> {

        private SearchByColumnValueTargetKind kind;
        private string column;

        /// <summary>
        /// Serialized together with Column; the pair, not either value alone, identifies a target.
        /// </summary>
        [DataMember]
        public SearchByColumnValueTargetKind Kind {
            get {
                return this.kind;
            }
            private set {
                this.kind = value;
            }
        }

        [DataMember]
        public string Column {
            get {
                return this.column;
            }
            private set {
                this.column = value;
            }
        }

        /// <summary>
        /// Internal, so only this assembly defines targets. The kind must not be None, and the
        /// column must be neither null nor empty.
        /// </summary>
        internal SearchByColumnValueTarget(SearchByColumnValueTargetKind kind, string column) {
            ArgumentChecker.CheckValue(kind != SearchByColumnValueTargetKind.None, "kind");
            ArgumentChecker.CheckNullOrEmpty(column, "column");

            this.kind = kind;
            this.column = column;
        }

        /// <summary>
        /// Compares kind first, then column. The string comparison is ordinal and case-sensitive,
        /// so "IO_TAG" and "io_tag" would count as different targets.
        /// </summary>
        public bool Equals(SearchByColumnValueTarget other) {
            if (other == null) {
                return false;
            }
            if (this.kind != other.kind) {
                return false;
            }
            if (this.column != other.column) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds an anonymous object from the same two fields Equals compares, so equal targets
        /// always get equal hash codes and can serve as dictionary or set keys.
        /// </summary>
        public override int GetHashCode() {
            return new { this.kind, this.column }.GetHashCode();
        }

        /// <summary>
        /// The "as" cast yields null for any object that is not a target, and the typed Equals
        /// returns false for null.
        /// </summary>
        public override bool Equals(object obj) {
            return this.Equals(obj as SearchByColumnValueTarget);
        }

        /// <summary>
        /// Produces kind and column joined by '#'. For example, IOListTagName gives
        /// "IOList#IO_TAG".
        /// </summary>
        public override string ToString() {
            return String.Format(CultureInfo.CurrentCulture, "{0}#{1}", this.kind, this.column);
        }

        #region constant value of Column
        /// <summary>
        /// These column names must stay declared above the target fields. Static initializers run
        /// in text order, so targets built before them would pass a null column to the
        /// constructor's null-or-empty check.
        /// </summary>
        private static readonly string COLUMN_ENG_IO_TAG            = "IO_TAG";
        private static readonly string COLUMN_ENG_PID_TAG           = "PID_TAG";
        private static readonly string COLUMN_ENG_FUNCTION_BLOCK_TAG= "FUNCTION_BLOCK_TAG";
        private static readonly string COLUMN_ENG_SYS_CMN_TAG_NAME  = "TAG_NAME";
        #endregion

        #region search targets
        public static readonly SearchByColumnValueTarget IOListTagName              = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.IOList, COLUMN_ENG_IO_TAG);
        public static readonly SearchByColumnValueTarget IOListPIDTag               = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.IOList, COLUMN_ENG_PID_TAG);
        public static readonly SearchByColumnValueTarget IOListFunctionBlockTag     = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.IOList, COLUMN_ENG_FUNCTION_BLOCK_TAG);
        
        /// <summary>
        /// Reuses the same three column names as the IOList targets. These targets stay distinct
        /// from those because their kind differs.
        /// </summary>
        public static readonly SearchByColumnValueTarget CommDataListTagName        = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.CommDataList, COLUMN_ENG_IO_TAG);
        public static readonly SearchByColumnValueTarget CommDataListPIDTag         = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.CommDataList, COLUMN_ENG_PID_TAG);
        public static readonly SearchByColumnValueTarget CommDataListFunctionBlockTag = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.CommDataList, COLUMN_ENG_FUNCTION_BLOCK_TAG);
        
        /// <summary>
        /// Only the tag-name and PID-tag columns are defined for the safety kinds; there is no
        /// function-block target here.
        /// </summary>
        public static readonly SearchByColumnValueTarget SafetyIOListTagName        = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.SafetyIOList, COLUMN_ENG_IO_TAG);
        public static readonly SearchByColumnValueTarget SafetyIOListPIDTag         = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.SafetyIOList, COLUMN_ENG_PID_TAG);
        
        public static readonly SearchByColumnValueTarget SafetyCommDataListTagName  = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.SafetyCommDataList, COLUMN_ENG_IO_TAG);
        public static readonly SearchByColumnValueTarget SafetyCommDataListPIDTag   = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.SafetyCommDataList, COLUMN_ENG_PID_TAG);

        /// <summary>
        /// The remaining kinds all search the shared TAG_NAME column. That includes the message
        /// kinds whose field names end in "Label".
        /// </summary>
        public static readonly SearchByColumnValueTarget CommonSwitchTagName        = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.CommonSwitch, COLUMN_ENG_SYS_CMN_TAG_NAME);

        public static readonly SearchByColumnValueTarget GlobalSwitchTagName        = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.GlobalSwitch, COLUMN_ENG_SYS_CMN_TAG_NAME);

        public static readonly SearchByColumnValueTarget AnnunciatorMessageTagName  = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.AnnunciatorMessage, COLUMN_ENG_SYS_CMN_TAG_NAME);

        public static readonly SearchByColumnValueTarget SignalEventMessageLabel    = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.SignalEventMessage, COLUMN_ENG_SYS_CMN_TAG_NAME);

        public static readonly SearchByColumnValueTarget OperatorGuideMessageLabel  = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.OperatorGuideMessage, COLUMN_ENG_SYS_CMN_TAG_NAME);

        public static readonly SearchByColumnValueTarget PrintoutMessageLabel       = new SearchByColumnValueTarget(SearchByColumnValueTargetKind.PrintoutMessage, COLUMN_ENG_SYS_CMN_TAG_NAME);
        #endregion

        /// <summary>
        /// Lists each of the sixteen targets above exactly once. It must follow them, because a
        /// field initialized later in the text would still be null when this array is built.
        /// </summary>
        public static readonly SearchByColumnValueTarget[] All = new SearchByColumnValueTarget[] {
            IOListTagName,
            IOListPIDTag,
            IOListFunctionBlockTag,
            CommDataListTagName,
            CommDataListPIDTag,
            CommDataListFunctionBlockTag,
            SafetyIOListTagName,
            SafetyIOListPIDTag,
            SafetyCommDataListTagName,
            SafetyCommDataListPIDTag,
            CommonSwitchTagName,
            GlobalSwitchTagName,
            AnnunciatorMessageTagName,
            SignalEventMessageLabel,
            OperatorGuideMessageLabel,
            PrintoutMessageLabel
        };
    }
}
