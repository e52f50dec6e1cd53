namespace PriviNor.ddPCR.DataDefinitions
{
    /// <summary>
    /// Editions of the ddPCR application, named in the ApplicationEdition setting.
    /// </summary>
    public enum ApplicationEditions
    {
        ZenleRaResearchBuild,
        ResearchEmbedded
    }
}
