/*
 * Creates a new IFittingPrescription for the requested FittingPrescriptionType: DSL_mi_o, NAL_NL1
 * and NAL_NL2 each get their own class, and every other value falls back to
 * StandardFittingPrescription, which later picks its formula from the settings it is given.
 */
using System.Collections.Generic;


namespace ZenveNo.FittingPrescription
{
    /// <summary>
    /// Used to create the different Prescriptions
    /// </summary>
    public static class FittingPrescriptionCreator
    {

        public static List<string> FittingPrescriptionNames
        {
            get
            {
                return null;
            }
        } 

        public static IFittingPrescription GetFittingPrescriptionInterface(FittingPrescriptionType type, string applicationPath)
        {

            if (type == FittingPrescriptionType.DSL_mi_o)
            {
                IFittingPrescription ifp = new FittingPrescriptionDSL.FittingPrescriptionDSL();
                // Only the DSL branch receives applicationPath; the other branches never see it.
                ifp.ApplicationInstallPath = applicationPath;
                return ifp;
            }
            else if (type == FittingPrescriptionType.NAL_NL1)
            {
                return new FittingPrescriptionNALNL1.NALNL1Wrapper();
            }
            else if (type == FittingPrescriptionType.NAL_NL2)
            {
                return new NALNL2Wrapper();
            }
            else
            {
                return new StandardFittingPrescription();
            }

        }
    }

}
