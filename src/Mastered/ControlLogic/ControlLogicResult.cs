using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic {
    /// <summary>
    /// This class indicates the result of analysing a control logic file: its elements by name
    /// and the connections between them.
    /// </summary>
    [DataContract]
    public class ControlLogicResult : IControlLogicResult {
        [DataMember]
        public IDictionary<string, IElementDataFCSRefRDb> Elements { get; private set; }

        [DataMember]
        public IList<IConnectionData> Connections { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlLogicResult"/> class with no element
        /// and no connection.
        /// </summary>
        public ControlLogicResult() {
            this.Elements = new Dictionary<string, IElementDataFCSRefRDb>();
            this.Connections = new List<IConnectionData>();
        }
    }
}
