 using System.Collections.Generic;
 using ZenveNo.FittingPrescription;

 namespace FittingPrescriptionDSL
 {
     /// <summary>
     /// The bridge half of the wrapper: builds the native instance, hands it the settings and the
     /// audiograms, and reads its reports back into lists of points.
     /// </summary>
     public unsafe partial class FittingPrescriptionDSL
     {
         public virtual FittingPrescriptionType FittingPrescriptionTypes
         {
             get
             {
                 return FittingPrescriptionType.DSL_mi_o;
             }
         }

         void CreateNewDSLMioIntance()
         {
             // The instance built before, if any, is released first.
             DestroyDSLMioInstance();
             dslmio = DSL.DSLmio.New();
         }

         unsafe void DefineAssesment()
         {
             SetAge((int)settingsDSL.Age);
             this.dslmio->DefineClient(GetDSLClientType(settingsDSL.ClientType), GetDSLTransducerType(settingsDSL.Transducer));
             this.dslmio->DefineHearingAid(GetDSLHearingAidStyle(settingsDSL.HearingAidType),
                 GetDSLHearingAidNumber(settingsDSL.HearingAidNumber),
                 GetDSLEnvironmentType(settingsDSL.EnvironmentType),
                 GetDSLCircuitType(settingsDSL.CircuitType),
                 GetDSLVentSize(settingsDSL.VentSize),
                 GetVerificationSignal(settingsDSL.VerificationSignal));

             // The air-conduction thresholds are in the units of the settings; bone conduction and
             // UCL are always dbHL. The instance takes each container over.
             if (acPoints != null)
             {
                 this.dslmio->DefineAssessment(DSL.Assessment_Type.AirConduction, SetupDataContainer(settingsDSL.ThresholdValueUnits, acPoints));
             }
             if (bcPoints != null)
             {
                 this.dslmio->DefineAssessment(DSL.Assessment_Type.BoneConduction, SetupDataContainer(DataUnits.dbHL, bcPoints));
             }
             if (uclPoints != null)
             {
                 this.dslmio->DefineAssessment(DSL.Assessment_Type.UCL, SetupDataContainer(DataUnits.dbHL, uclPoints));
             }
         }

         /// <summary>
         /// Fills acPointsInSPL, uclPoints (the UCL the engine holds, measured or predicted) and
         /// uclPointsInSPL.
         /// </summary>
         unsafe void ReportAssesment()
         {
             acPointsInSPL = ReadDataContainer(this.dslmio->ReportAssessment(DSL.Assessment_Type.AirConduction, DSL.DataContainer.Units.dbSPL));
             uclPoints = ReadDataContainer(this.dslmio->ReportAssessment(DSL.Assessment_Type.UCL, DSL.DataContainer.Units.dbHL));
             uclPointsInSPL = ReadDataContainer(this.dslmio->ReportAssessment(DSL.Assessment_Type.UCL, DSL.DataContainer.Units.dbSPL));
         }

         unsafe void ReportUnamplifiedSpeechSpectrum()
         {
             DSL.DataContainer* average;
             DSL.DataContainer* peaks;
             DSL.DataContainer* valleys;
             this.dslmio->ReportUnamplifiedSpeech(out average, out peaks, out valleys);
             speechSpectrumAverage = ReadDataContainer(average);
             speechSpectrumPeaks = ReadDataContainer(peaks);
             speechSpectrumValleys = ReadDataContainer(valleys);
         }

         unsafe IList<ThressholdPoint> ReportDSLmioTarget(FittingPrescritionTestType testType, int inputLevel)
         {
             return ReadDataContainer(this.dslmio->ReportTarget(GetDSLVerificationFormat(testType), inputLevel));
         }

         unsafe IList<ThressholdPoint> ReportPredictedTransforms(DSL.Acoustic_Transform_Type transformType, DSL.Acoustic_Transform_Procedures transformProcedure)
         {
             return ReadDataContainer(this.dslmio->ReportPredictedTransform(transformType, transformProcedure));
         }

         unsafe DSL.DataContainer* SetupDataContainer(DataUnits units, IList<ThressholdPoint> points)
         {
             DSL.DataContainer* data = DSL.DataContainer.New(ConvertDataUnitsToDSLUnits(units), points.Count);
             for (int i = 0; i < points.Count; i++)
             {
                 data->SetValue(i, points[i].Frequency, points[i].Intensity);
             }
             return data;
         }

         /// <summary>
         /// Copies a container the engine reported into a list and releases the container.
         /// </summary>
         unsafe IList<ThressholdPoint> ReadDataContainer(DSL.DataContainer* data)
         {
             List<ThressholdPoint> points = new List<ThressholdPoint>();
             for (int i = 0; i < data->GetCount(); i++)
             {
                 points.Add(new ThressholdPoint(data->GetFrequency(i), data->GetValue(i)));
             }
             data->DeletingDestructor(1U);
             return points;
         }
     }
 }
