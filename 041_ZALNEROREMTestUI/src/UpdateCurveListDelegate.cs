namespace ZALNERO.REM.TestUI {
	/// <summary>
	/// Takes no arguments and returns nothing, so handlers learn no details.
	/// </summary>
	public delegate void UpdateCurveListDelegate();
}
