using System;

namespace ZenveNo.GeneralHardware.Audiometer
{
  //////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// This enum is used to select an appropriate filter type. When these
  /// filters are applied to a measurement a sharp cut off is applied
  /// outside the passband.
  /// </summary>    
  [Flags]
  public enum SecondaryFilterType
  {
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// No filter is applied.
    /// </summary>    
    None = 0x00000000,

    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// The HLS hardware noise cancellation is activated.
    /// </summary>    
    HearingLossSimulatorOn = 0x00000040 + 0x40000000,

    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// The HLS hardware noise cancellation is deactivated.
    /// </summary>    
    HearingLossSimulatorOff = 0x00000000 + 0x40000000,

    #region Mha
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// A high pass filter with a 6dB per octave slope and a turnover frequency
    /// at 750Hz is applied.
    /// </summary>    
    MasterHearingAidHighPass6 = 0x00000004,

    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// A high pass filter with a 12dB per octave slope and a turnover frequency
    /// at 750Hz is applied.
    /// </summary>    
    MasterHearingAidHighPass12 = 0x00000008,

    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// A high pass filter with a 18dB per octave slope and a turnover frequency
    /// at 750Hz is applied.
    /// </summary>    
    MasterHearingAidHighPass18 = 0x00000010,

    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// A high pass fee field filter is applied.
    /// </summary>    
    MasterHearingAidHfe = 0x00000020,

    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// A low pass filter with a 6dB per octave slope and a turnover frequency
    /// at 1875Hz is applied.
    /// </summary>    
    MasterHearingAidLowPass6 = 0x00000080,

    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// A low pass filter with a 12dB per octave slope and a turnover frequency
    /// at 1500Hz is applied.
    /// </summary>    
    MasterHearingAidLowPass12_1k5 = 0x00000100,

    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// A low pass filter with a 18dB per octave slope and a turnover frequency
    /// at 2000Hz is applied.
    /// </summary>    
    MasterHearingAidLowPass18_2k = 0x00000200,

    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// A low pass filter with a 12dB per octave slope and a turnover frequency
    /// at 1875Hz is applied.
    /// </summary>    
    MasterHearingAidLowPass12 = 0x00000400,

    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// A low pass filter with a 18dB per octave slope and a turnover frequency
    /// at 1875Hz is applied.
    /// </summary>    
    MasterHearingAidLowPass18 = 0x00000800,

    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// A low pass filter with a 24dB per octave slope and a turnover frequency
    /// at 1875Hz is applied.
    /// </summary>    
    MasterHearingAidLowPass24 = 0x00001000,

    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// A high pass filter with a 24dB per octave slope and a turnover frequency
    /// at 750Hz is applied.
    /// </summary>    
    MasterHearingAidHighPass24 = 0x00002000

    #endregion // MHA

  }
}
