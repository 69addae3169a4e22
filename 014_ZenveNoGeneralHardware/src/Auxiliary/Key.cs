namespace ZenveNo.GeneralHardware.Auxiliary
{
  public enum Key
  {
    /// <summary>
    /// Negative so it cannot clash with any real key code.
    /// </summary>
    Undefinded = -1,
    F1 = 0,
    F2 = 1,
    F3 = 2,
    F4 = 3,
    Channel1Output = 4,
    Channel1Input = 5,
    Store = 6,
    ExtendedRange = 7,
    Function = 8,
    Channel2Output = 9,
    Channel2Input = 10,
    FrequencyDecrease = 11,
    FrequencyIncrease = 12,
    TalkForward = 13,
    TalkBack = 14,

    /// <summary>
    /// 64 and 128 are single bits, apart from the 0 to 14 range.
    /// </summary>
    Channel1ToneSwitch = 64,
    Channel2ToneSwitch = 128,

    /// <summary>
    /// From 4096 upward the codes are a second key range.
    /// </summary>
    StartNeptun = (4096),

    Ch1ToneSwitch = 4110,
    Ch2ToneSwitch = 4111,
    Ch1Man_Rev = 4332,
    Ch1Single_Multi = 4333,
    Ch2Man_Rev = 4334,
    Ch2Sim_Alt = 4335,


    Ch1ToneWarble = 4234,
    Ch1WaveFile = 4235,
    Ch1Mic1_2 = 4236,
    Ch1Cd1_2 = 4237,
    Ch1NBN = 4238,
    Ch2ToneWarble = 4239,
    Ch2WaveFile = 4242,
    Ch2Mic1_2 = 4243,
    Ch2Cd1_2 = 4244,
    Ch2NBN = 4245,
    Ch1RightInsert = 4246,
    Ch1LeftInsert = 4247,
    Ch1BoneR_L = 4248,
    Ch1FF1_2 = 4249,
    Ch2RightInsert = 4250,
    Ch2LeftInsert = 4251,
    Ch2BoneR_L = 4252,
    Ch2FF1_2 = 4253,
    Ch2MaskOn_Off = 4254,
    Ch2Off = 4255,

    StepSize = 4329,


    /// <summary>
    /// Up and Down sit between the channel 1 level codes, so the ranges are interleaved, not
    /// contiguous.
    /// </summary>
    Up = 4133,
    Down = 4135,

    Ch1LevelUp = 4134,
    Ch1LevelDown = 4136,
    Ch2LevelUp = 4129,
    Ch2LevelDown = 4130,

    /// <summary>
    /// Large and small steps use separate codes rather than a modifier.
    /// </summary>
    Diale3UpLargeStep = 4131,
    Diale3DownLargeStep = 4132,
    Diale3UpSmallStep = 4297,
    Diale3DownSmallStep = 4298,

    ShiftKey = 4112,

    /// <summary>
    /// Different from ExtendedRange (7), which belongs to the lower range.
    /// </summary>
    Ext_Range = 4330,

    Sync = 4331,

    StoreData = 4336,
    NoResp = 4337,
    TF = 4338,
    TB = 4339,
    Monitor1_2 = 4340,

    TestSetup = 4230,
    Tests = 4231,

    DelPoint = 4142,
    SaveSesion = 4341,
    Print = 4138,

    Func1 = 4208,
    Func2 = 4209,
    Func3 = 4210,
    Func4 = 4211,
    Func5 = 4212,
    Func6 = 4213,
    Func7 = 4214,
    Func8 = 4215,
    Func9 = 4218,
    Func10 = 4219,

    Save = 4295,
    PrintDedicated = 4296,

    Tymp = 4289,
    Reflex = 4290,

    //this value are combined with keycode!!!!!!!!!!!!!!!!!!!!    
    Channel1Level = 0x4000, //channel 1 level
    /// <summary>
    /// Combined with the key code as the inline note says, e.g. 0x5000 | 5 gives 0x5005.
    /// </summary>
    Channel2Level = 0x5000, //channel 2 level
    /// <summary>
    /// A set 0x8000 bit marks a shifted key, so shifted values may match no named member.
    /// </summary>
    Shift = 0x8000,
  }
}
