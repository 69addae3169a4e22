namespace ZALNERO.Imp.ImpModuleControlInterface
{
    /// <summary>
    /// Settings of one module stage that the settings screen fills from the stored values and
    /// applies back.
    /// </summary>
    public interface IImpInteractWithModuleSettings
    {
        void Fill();

        void Apply();

        ImpRegistrySettings GetALLRegistrySettings();
    }
}
