namespace ZALNERO.HIT.TestUI
{
    /// <summary>
    /// Interface for receiving information about freshly original/measured new curves.
    /// Every UI-component displaying freshly measured Testcurves must implement this interface
    /// </summary>
    public interface ICurveUpdates
    {
        /// <summary>
        /// Implementers raise this when the list of curves changes; subscribers attach here because
        /// the interface exposes no other change notification.
        /// </summary>
        event UpdateCurveListDelegate OnUpdateCurveList;

        /// <summary>
        /// Updates all currently added Testcurves
        /// </summary>
        void UpdateCurves();

        /// <summary>
        /// Updates a specific testcurve
        /// </summary>
        /// <param name="testdata">TestCurve to update</param>
        void UpdateCurve(TestData.TestData testdata);

        /// <summary>
        /// Sets a testcurve that is selected (for example within Historic Test Dialog) to be the latest/current one
        /// </summary>
        /// <param name="testcurve">Testcurve to set as current</param>
        void SetCurrentTestData(TestData.TestData testcurve);
    }
}
