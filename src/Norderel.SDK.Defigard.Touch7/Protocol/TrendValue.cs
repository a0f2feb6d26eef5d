namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    /// <summary>
    /// Represents a value object for a trend value of a Defigard Touch 7 device. 
    /// </summary>
    class TrendValue
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TrendValue"/> class.
        /// </summary>
        /// <param name="value"> The value of the trend value. </param>
        /// <param name="status">The state of the trend value. </param>
        public TrendValue(int value, TrendStatus status)
        {
            // Value and status are stored without range checks, and the private setters keep them
            // fixed after construction.
            Value = value;
            Status = status;
        }
        /// <summary>
        /// Get the value of the trend value.
        /// </summary>
        public int Value { get; private set; }

        /// <summary>
        /// Gets the state of the trend value.
        /// </summary>
        public TrendStatus Status { get; private set; }
    }

    /// <summary>
    /// Represents a class to store trend information such as id, name and unit.
    /// </summary>
    class TrendInformation
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public int TrendId { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string TrendName { get; set; }

        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrendInformation"/> class.
        /// </summary>
        /// <param name="trendId"> The id of the trend. </param>
        /// <param name="trendName">The name of the trend.</param>
        /// <param name="unit">The unit of the trend.</param>
        public TrendInformation(int trendId, string trendName, string unit)
        {
            // Nothing is checked here: null name or unit is stored as passed, and the public
            // setters allow later changes.
            TrendId = trendId;
            TrendName = trendName;
            Unit = unit;
        }
    }
}
