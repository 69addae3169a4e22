namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// Hearing levels in dB HL a setting can name, -10 to 120 dB in 5 dB steps; NotSpecified keeps
    /// the level the test has.
    /// </summary>
    public enum IntensityLevels
    {
        NotSpecified = int.MinValue,
        dBMinus10 = -10,
        dBMinus5 = -5,
        dB0 = 0,
        dB5 = 5,
        dB10 = 10,
        dB15 = 15,
        dB20 = 20,
        dB25 = 25,
        dB30 = 30,
        dB35 = 35,
        dB40 = 40,
        dB45 = 45,
        dB50 = 50,
        dB55 = 55,
        dB60 = 60,
        dB65 = 65,
        dB70 = 70,
        dB75 = 75,
        dB80 = 80,
        dB85 = 85,
        dB90 = 90,
        dB95 = 95,
        dB100 = 100,
        dB105 = 105,
        dB110 = 110,
        dB115 = 115,
        dB120 = 120
    }
}
