namespace Application_Configurator
{
    /// <summary>
    /// The product types the wizard configures; each name is the product's data folder name and
    /// the Tag of its Load button.
    /// </summary>
    public enum ProductType
    {
        Empty,
        SolveDP,
        CompactMaster,
        MeasurementOrifice,
        Nozzle,
        OrificeCarriers,
        OrificeMeterRuns,
        PurgeMeter,
        RestrictionOrifice,
        StackCalc,
        Torbar,
        Venturi,
        Wedge,
        IseProbe
    }
}
