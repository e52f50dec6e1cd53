namespace ZENLERA.InstrumentControl.Simulator.Data
{
    /// <summary>
    /// Represents an error simulation object
    /// </summary>
    /// 
    public class ErrorSimulation
    {
        /// <summary>
        /// Gets the Instrument.Slots to abort a load on.
        /// </summary>
        ///
        /// <value>
        /// The abort load on plate.
        /// </value>
        public Instrument.Slots AbortLoadOnPlate { get; }
        
        /// <summary>
        /// Gets type of the abort load on plate.
        /// </summary>
        ///
        /// <value>
        ///     The type of the abort load on plate.
        /// </value>
        public AbortLoadOnPlateType AbortLoadOnPlateType { get; }
        
        /// <summary>
        /// Gets number of the abort load on plate.
        /// </summary>
        ///
        /// <value>
        ///     Number of the abort load on plate.
        /// </value>
        public int AbortLoadOnPlateCount { get; }
        
        /// <summary>
        /// Gets time to wait abort load on plate.
        /// </summary>
        ///
        /// <value>
        ///     Time to wait abort load on plate.
        /// </value>
        public int AbortLoadOnPlateWaitTime { get; }
        
        /// <summary>
        /// <para>Object that represents error simulation parameters.</para>
        /// </summary>
        ///
        /// <param name="abortLoadOnPlate">         The abort load on plate.</param>
        /// <param name="type">                     The type.</param>
        /// <param name="abortLoadOnPlateCount">    Number of abort load on plates.</param>
        /// <param name="abortLoadOnPlateWaitTime"> Time the abort load on plate wait.</param>
        public ErrorSimulation(Instrument.Slots abortLoadOnPlate, AbortLoadOnPlateType type, int abortLoadOnPlateCount, int abortLoadOnPlateWaitTime)
        {
            AbortLoadOnPlate = abortLoadOnPlate;
            AbortLoadOnPlateType = type;
            AbortLoadOnPlateCount = abortLoadOnPlateCount;
            AbortLoadOnPlateWaitTime = abortLoadOnPlateWaitTime;
        }
    }

    /// <summary>
    /// Provides constants to use for error simulation.
    /// </summary>
    /// <p>
    /// This is used to read values from ErrorSimulationJson.json. Therefore, the keys must match with
    /// values inside that file in case of changes.
    /// </p>
    ///
    public static class ErrorSimulationKeys
    {
        /// <summary>
        /// The abort load on plate.
        /// </summary>
        public const string AbortLoadOnPlate = "AbortLoadOnPlate";

        /// <summary>
        /// The type of the abort load on plate.
        /// </summary>
        public const string AbortLoadOnPlateType = "AbortLoadOnPlateType";

        /// <summary>
        /// The number of the abort load on plate.
        /// </summary>
        public const string AbortLoadOnPlateCount = "AbortLoadOnPlateCount";

        /// <summary>
        /// The time to wait abort load on plate.
        /// </summary>
        public const string AbortLoadOnPlateWaitTime = "AbortLoadOnPlateWaitTime";

        /// <summary>
        /// The keys are listed in the order of the ErrorSimulation constructor parameters.
        /// </summary>
        public static readonly string[] Keys = { AbortLoadOnPlate, AbortLoadOnPlateType, AbortLoadOnPlateCount, AbortLoadOnPlateWaitTime };
    }



}
