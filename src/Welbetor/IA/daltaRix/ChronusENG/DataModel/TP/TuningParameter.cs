namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.TP
{
    /// <summary>
    /// One tuning parameter of a function block in a tuning parameter file.
    /// </summary>
    public class TuningParameter
    {
        /// <summary>
        /// Gets or sets the function block id.
        /// </summary>
        public int TagID { get; set; }

        /// <summary>
        /// Gets or sets the data item.
        /// </summary>
        public string DataItem { get; set; }

        /// <summary>
        /// Gets or sets the usage.
        /// </summary>
        public TuningParameterUsage Usage { get; set; }

        /// <summary>
        /// Gets or sets the tag name.
        /// </summary>
        public string TagName { get; set; }

        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// Gets or sets the data type code.
        /// </summary>
        public int DataType { get; set; }

        /// <summary>
        /// Gets or sets the data size.
        /// </summary>
        public int DataSize { get; set; }

        /// <summary>
        /// Gets or sets the range type.
        /// </summary>
        public string RangeType { get; set; }

        /// <summary>
        /// Gets or sets a value showing whether the usage can be edited.
        /// </summary>
        public bool UsageEditable { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets a value showing whether the value can be edited.
        /// </summary>
        public bool ValueEditable { get; set; }
    }
}
