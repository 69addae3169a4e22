using System;
using System.Xml;
using ZenveNo.XmlTools;

namespace ZenveNo.Data.DataConverter {
	public class DecayDataSet {
		private System.Collections.Generic.List<DecayData> measurements;

		public DecayDataSet() {
			measurements = new System.Collections.Generic.List<DecayData>();
		}

		/// <summary>
		/// Adds a new measurement to the list
		/// </summary>
		/// <returns></returns>
		public DecayData AddMeasurement() {
			DecayData o = new DecayData();
			measurements.Add(o);
			return o;
		}

		/// <summary>
		/// Clears the actual list
		/// </summary>
		public void Clear() {
			measurements.Clear();
		}

		/// <summary>
		/// Returning the size of the measurement list
		/// </summary>
		/// <returns>Size of the list</returns>
		public int Count() {
			return measurements.Count;
		}

		/// <summary>
		/// Return s a measurement from the list
		/// </summary>
		/// <param name="index">Index of the entry</param>
		/// <returns></returns>
		public DecayData GetMeasurement(int index) {
			if (index < 0 || index >= measurements.Count) {
				throw new Exception("Measurement is out of range");
			}
			return measurements[index];
		}

		/// <summary>
		/// Returns the last measurement
		/// </summary>
		/// <returns></returns>
		public DecayData GetLast() {
			return measurements[measurements.Count - 1];
		}

		/// <summary>
		/// Verifies if the list has data
		/// </summary>
		/// <returns></returns>
		public bool HasData() {
			foreach (DecayData o in measurements) {
				if (o.ReflexPoints.Count > 0) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Subfunction of ToXML. Saves only the reflex points
		/// </summary>
		/// <param name="parent">Parent of the XML tree</param>
		private void SaveSubreflexToXML(XmlElement parent) {
			foreach (DecayData o in measurements) {
				o.SaveSubreflexToXML(parent);
			}
		}

		/// <summary>
		/// Converts trhe dataset into XML
		/// </summary>
		/// <param name="parent">Parent element of the XML tree</param>
		public void SaveToXML(XmlElement parent) {
			//General tags						
			XmlHelper.AddElement(parent, "SaveType", "Data");
			
			// Only the right-ear sets (Ear == 1) are written under the Sound Subreflex elements
			// added further down; the left-ear sets go under Setting/Subreflex.
			XmlElement settingTag = XmlHelper.AddElement(parent, "Setting");
			XmlElement soundTag = XmlHelper.AddElement(settingTag, "Sound");
			XmlElement curveTag = XmlHelper.AddElement(soundTag, "Curve");
			XmlElement pressureTag = XmlHelper.AddElement(curveTag, "Pressure");
			XmlElement subreflexTag = XmlHelper.AddElement(pressureTag, "Subreflex");

			// Reflex points are written before the fixed axis settings, so they come first among
			// the Subreflex children.
			SaveSubreflexToXML(subreflexTag);

			XmlHelper.AddElement(subreflexTag, "hPa", "hPa");
			XmlHelper.AddElement(subreflexTag, "axisOrigin", "200");
			XmlHelper.AddElement(subreflexTag, "ShowMarker", "0");
			XmlHelper.AddElement(subreflexTag, "XMin", "1");
			XmlHelper.AddElement(subreflexTag, "XMax", "4000");
			XmlHelper.AddElement(subreflexTag, "Zoom", "1");
			XmlHelper.AddElement(subreflexTag, "CurvePhase", "0");

			// i counts every measurement, both ears, so each SaveToXML call receives the set's
			// position in the whole list, not its position within one ear.
			int i = 0;
			XmlElement parent2;
			foreach (DecayData mesC in measurements) {
				//Adding every right ear D-Table
				if (mesC.Ear == 1) {
					parent2 = XmlHelper.AddElement(soundTag, "Subreflex");					
					mesC.SaveToXML(parent2, i);
				}
				i++;
			}
			{
				XmlElement curveTag2 = XmlHelper.AddElement(soundTag, "Subreflex");
				XmlHelper.AddElement(curveTag2, "ID", "SL_RMM");
				// After the loop i equals the total number of measurements, both ears included,
				// and not just the right-ear count. With 3 right and 2 left sets this writes 5.
				XmlHelper.AddElement(curveTag2, "LinearPoints", i.ToString());
				XmlHelper.AddElement(curveTag2, "ShowMarker", "0");
				{
					XmlElement curveTag3 = XmlHelper.AddElement(settingTag, "Subreflex");
					{
						XmlElement curveTag5 = XmlHelper.AddElement(curveTag3, "Curve");
						{
							XmlElement compTag = XmlHelper.AddElement(curveTag5, "Compliance");
							{
								XmlElement reflex2Tag = XmlHelper.AddElement(compTag, "Subreflex");

								// The same reflex points are written a second time here, under the
								// Compliance curve.
								SaveSubreflexToXML(reflex2Tag);

								XmlHelper.AddElement(reflex2Tag, "cm3", "cm3");
								XmlHelper.AddElement(reflex2Tag, "axisOrigin", "0.4");
								XmlHelper.AddElement(reflex2Tag, "YMin", "-1");
								XmlHelper.AddElement(reflex2Tag, "ShowMarkers", "0");
								XmlHelper.AddElement(reflex2Tag, "CurveType", "0");
								XmlHelper.AddElement(reflex2Tag, "Color", "16711680");
								XmlHelper.AddElement(reflex2Tag, "ID", "SL_SPL");

								// The counter restarts so that the left-ear pass also sends
								// positions within the full list and ends at the full count.
								i = 0;
								foreach (DecayData mesC in measurements) {
									//Left Ear
									if (mesC.Ear == 0) {
										XmlElement curveTag4 = XmlHelper.AddElement(curveTag3, "Setting");
										mesC.SaveToXML(curveTag4, i);
									}
									i++;
								}

								//SL_RMM part
								{
									XmlElement curveTag4 = XmlHelper.AddElement(curveTag3, "Setting");
									XmlHelper.AddElement(curveTag4, "ID", "SL_RMM");
									// Like the SL_RMM entry above, this holds the count of all
									// measurements.
									XmlHelper.AddElement(curveTag4, "LinearPoints", i.ToString());
									XmlHelper.AddElement(curveTag4, "ShowMarkers", "0");
								}
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Saves the decay data part of the XML file
		/// </summary>
		/// <param name="parent"></param>
		public void Load(XmlElement parent) {
			// Nothing is added to parent unless at least one measurement has reflex points, so an
			// empty or point-less set leaves no DecayData element.
			if (HasData() == false) {
				return;
			}
			XmlElement parent2 = XmlHelper.AddElement(parent, "DecayData");	
			this.SaveToXML(parent2);
			return;
		}
	}
}
