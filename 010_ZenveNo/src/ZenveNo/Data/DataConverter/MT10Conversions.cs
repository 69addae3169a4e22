/*
 * Turns a text dump from an Otoflex MT10 into tympanogram and reflex records held by an
 * ImpedanceDataManager. Load splits the input into blocks on SOH. ParseHeader classifies each
 * block by searching it for one of four header codes, and the block then goes to ParseTymp or
 * ParseReflex with the ear fixed by that code. Both parse methods split a block on control
 * characters and give each numeric item its meaning by its position. Every block they handle adds
 * new measurements to the shared manager. Blocks with no recognized code are ignored.
 */
using System;

namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// Class to manage the conversion of Structured Text (".txt") Otoflex MT10 files to TrueEarIG.
    /// </summary>
    public class MT10Conversions : IConversion
    {
        /// <summary>
        /// Load does not clear the manager, so repeated calls keep adding to the same data sets.
        /// </summary>
        private ImpedanceDataManager idm;

        public MT10Conversions(ImpedanceDataManager impDataManager)
        {
            idm = impDataManager;
        }

        /// <summary>
        /// Add the Reflex data to the impedance data manager 
        /// </summary>
        /// <param name="DataString"></param>
        /// <param name="Ear"></param>
        protected void ParseReflex(string DataString, int Ear)
        {
            int CurrentValue = 0;
            int PreOffset = 0;
            int x;                      // Temp for converting stringified values

            // Each GS-separated group is one reflex test, and a measurement is added for every
            // group, even an empty one.
            string[] ReflexValues = DataString.Split(Definitions.GS);
            ReflexData Reflex;

            foreach (string ReflexTestValue in ReflexValues)
            {
                Reflex = idm.reflexDataSet.AddReflexMeasurement();
                Reflex.Ear = Ear;
                PreOffset = 0;
                string[] ReflexAllValues = ReflexTestValue.Split(Definitions.US);
                // Points are spaced 1000/29 ≈ 34.48 ms apart. Without an AP marker the item at k=3
                // is the first point, at 0 ms, and k=4 gets round(34.48)=34 ms. With AP the time
                // still uses k rather than k - PreOffset, so the first point (k=4) gets 34 ms.
                double ReflexMsInc = 1000.0 / 29.0;
                for (int k = 0; k < ReflexAllValues.Length; k++)
                {
                    string ReflexValue = ReflexAllValues[k];
                    // if the value is "AP", set the Preoffset
                    if (ReflexValue == "AP" || ReflexValue == "AP")
                    {
                        // Shifts the field positions by one, so the item after AP is read as
                        // Frequency.
                        PreOffset = 1;
                    }
                    else if (ReflexValue == "" || ReflexValue[0] == Definitions.EOT)
                    {
                    // don't deal -- travese.
                    }
                    else
                    { // Begin classification of the value and placing in ReflexData
                        // A non-numeric item is skipped but still uses up its position k, so later
                        // items keep their slots.
                        try
                        {
                            x = Convert.ToInt32(ReflexValue);
                        }
                        catch
                        {
                            continue;
                        }
                        switch (k - PreOffset)
                        {
                            case 0:
                                Reflex.Frequency = x;
                                break;
                            case 1:
                                Reflex.Level = x;
                                break;
                            case 2:
                                Reflex.Pressure = x;
                                break;
                            default:
                                {
                                    CurrentValue = (int)Math.Round((k - 3) * ReflexMsInc);
                                    // The raw point value is stored times 10.
                                    Reflex.ReflexPoints.Add(new ReflexPoint(x * 10, CurrentValue));
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add the Tymp data to the impedance data manager
        /// </summary>
        /// <param name="rawDataString"></param>
        /// <param name="Ear"></param>
        protected void ParseTymp(string rawDataString, int Ear)
        {
            int x;
            int CurrentVolume = 0;
            int CurrentValue = 0;

            // A six-character item, such as a bare header code, is skipped, so position 0 never
            // produces a point.
            string[] items = rawDataString.Split(Definitions.US);

            // Every tymp block, right or left, goes to the 226 set with 226 passed as the
            // frequency.
            TympData tempTymp = idm.tympDataSet226.AddTympMeasurement(Ear, 226);

            tempTymp.GradientUnit = (int)eGradientType.DaPas;

            for (int k = 0; k < items.Length; k++)
            {
                string item = items[k];
                if (item == "" || item.Length == 6 || item[0] == Definitions.EOT
                    || item == "ENDE" || item == "AE000")
                    continue;
                // Unlike ParseReflex, a non-numeric item here is not caught, so its exception
                // propagates out of Load.
                x = Convert.ToInt32(item);

                switch (k)
                {
                    case 1:
                        tempTymp.Compliance = x * 10;
                        break;
                    case 2:
                        // The volume is kept so that each later point can be offset by it.
                        tempTymp.Volume = CurrentVolume = x * 10;
                        break;
                    case 3:
                        tempTymp.Pressure = x;
                        break;
                    case 4:
                        tempTymp.Gradient = x * 10;
                        break;
                    default:
                        // From here, we alternate pressure and volume values, which we add
                        // to the TympPoints members
                        {
                            // From k=5 on, odd positions hold pressure and even positions hold
                            // volume. For example, with item 2 = "10" (volume 100), items 5 =
                            // "-200" and 6 = "3" give the point (-200, 3*10+100 = 130).
                            if (k % 2 == 1)
                            {
                                CurrentValue = x;
                            }
                            else
                            {
                                // A pair is only stored when its volume item arrives, so a
                                // trailing pressure with no volume after it is dropped.
                                tempTymp.TympPoints.Add(new TympPoint(CurrentValue, (x * 10 + CurrentVolume)));
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Parses the Header and returns the classification
        /// </summary>
        /// <param name="Header"></param>
        /// <returns></returns>
        protected eHeader ParseHeader(string Header)
        {
            // The codes are checked in this order and the first match wins. GRIR01 is never
            // returned.
            if (Header.Contains("GCRE00")) return eHeader.GCRE00;
            if (Header.Contains("GCLE00")) return eHeader.GCLE00;
            if (Header.Contains("GRIR00")) return eHeader.GRIR00;
            if (Header.Contains("GRIL00")) return eHeader.GRIL00;
            return eHeader.NoHeader;
        }

        /// <summary>
        /// Loads the data from the instrument the idm.
        /// </summary>
        public void Load(string fromInstrument)
        {
            // Null input adds nothing. An empty string gives one block with no header, which is
            // skipped.
            if (fromInstrument == null)
                return;

            string[] DataInfo = fromInstrument.Split(Definitions.SOH);

            foreach (string InstrumentData in DataInfo)
            {
                switch (ParseHeader(InstrumentData))
                {
                    case eHeader.GCRE00:
                        ParseTymp(InstrumentData, (int)eEar.Right);
                        break;
                    case eHeader.GCLE00:
                        ParseTymp(InstrumentData, (int)eEar.Left);
                        break;
                    case eHeader.GRIR00:
                        ParseReflex(InstrumentData, (int)eEar.Right);
                        break;
                    case eHeader.GRIL00:
                        ParseReflex(InstrumentData, (int)eEar.Left);
                        break;
                    default:
                        break;
                }
            }
        }	// End Function Load
    };

    /// <summary>
    /// Header classes that ParseHeader returns. NoHeader marks a block that Load ignores.
    /// </summary>
    public enum eHeader
    {
        GRIR01,
        GCRE00,
        GCLE00,
        GRIR00,
        GRIL00,
        NoHeader
    };
}
