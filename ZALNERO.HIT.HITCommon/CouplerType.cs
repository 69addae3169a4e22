using System;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The coupler the hearing instrument sits on during a test.
    /// </summary>
    public enum CouplerType
    {
        E_A_R_1_Skull,
        E_A_R_1_SimulatorSkull,
        SkullSimulator,
        SkullSimulatorPonto,
        Occluded,
        OpenFit,
        Simulator_500,
        Skull,
        Simulator_2cc,
        Skull_Simulator,
        Simulated,
        SimulatedRedVolume,
        N_PA,
        N_PA_Adapter
    }
}
