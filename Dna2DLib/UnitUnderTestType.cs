namespace Dna2DLib
{
    /// <summary>
    /// The kind of unit a test run is for. DG, TC and DR name the same modules as DgModule, TCModule and DRModule.
    /// </summary>
    public enum UnitUnderTestType
    {
        None,
        Instrument,
        DgModule,
        TCModule,
        DRModule,
        Other,
        DG = DgModule,
        TC = TCModule,
        DR = DRModule,
    }
}
