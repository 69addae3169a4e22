/*
 * Presents a fixed list of age buckets in a combo box and keeps a current Age value in step with
 * the selected item. PopulateComboBox fills a key-to-Age table with keys 0 to 33, and
 * ResetComboBox rebuilds the displayed labels, adding a leading prompt item only while
 * AgeNoneVisible is set. m_offset converts between item index and table key in both directions.
 * SelectedAge and SetAgeForBirthDate move the selection from code, while the two selection
 * overrides copy the user's choice back into m_selectedAge. CalculateAge turns a birth date into a
 * whole-month count that MapMonthToKaarInterval buckets into an Age.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ZenveNo.FittingPrescription;
using REMCommon.Properties;

namespace ZALNERO.REM.SettingsUI
{
    using Common = ZenveNo;
	public class AgeComboBox : Common.UI.ComboBox
	{
		private Age m_selectedAge;
		/// <summary>
		/// Keys run 0 to 33, with 0 as Age.None and 33 as Age.Adult; a key equals the displayed
		/// item index plus m_offset.
		/// </summary>
		private readonly Dictionary<int, Age> m_indexToAgeMap;
		private bool m_ageNoneVisible;
		/// <summary>
		/// 0 while the prompt item occupies index 0 and 1 otherwise, so with the prompt hidden,
		/// item 0 maps to key 1 (Month_1).
		/// </summary>
		private int m_offset;
		private IContainer components;

		/// <summary>
		/// Returns true for every value except Adult, including None when nothing has been chosen.
		/// </summary>
		public bool IsPeadiatric()
		{
			return m_selectedAge != Age.Adult;
		}

		public Age SelectedAge
		{
			get
			{
				return m_selectedAge;
			}
			set
			{
				// The value is stored even when no table entry matches it, in which case
				// SelectedIndex is left unchanged.
				m_selectedAge = value;

				foreach (var item in m_indexToAgeMap)
				{
					if (item.Value == value)
					{
						// Subtracting the offset turns the key back into an item index; with the
						// prompt hidden, None (key 0) gives -1. Values in the table are distinct,
						// so at most one entry matches even though the loop does not break.
						SelectedIndex = item.Key - m_offset;
					}
				}
			}
		}

		public void SetAgeForBirthDate(DateTime birthdate)
		{
			// Bucketing depends on today's date, so the same birth date can select a different
			// item on a later day.
			SelectedAge = CalculateAge(birthdate);
		}

		public AgeComboBox()
		{
			InitializeComponent();

            m_indexToAgeMap = new Dictionary<int, Age>();
			// Starting with the prompt visible means the first population includes it. The final
			// AgeNoneVisible assignment then switches to offset 1 and repopulates, leaving 33
			// items with the first one selected.
			m_ageNoneVisible = true;

			PopulateComboBox();
			ResetComboBox();
			AgeNoneVisible = false;
		}

		public bool AgeNoneVisible
		{
			set
			{
				m_ageNoneVisible = value;
				if (value)
				{
					m_offset = 0;
				}
				else
				{
					m_offset = 1;
				}
				// Repopulating is needed because ResetComboBox reads m_ageNoneVisible to decide
				// whether to insert the prompt, and it resets the selection to index 0.
				PopulateComboBox();
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			foreach (var item in m_indexToAgeMap)
			{
				// Adding the offset converts the item index to a table key; an index of -1 with
				// offset 0 matches no key and leaves m_selectedAge as it was.
				if (item.Key == SelectedIndex + m_offset)
				{
					m_selectedAge = item.Value;
					break;
				}
			}

			base.OnSelectedIndexChanged(e);
		}

		protected override void OnSelectionChangeCommitted(EventArgs e)
		{
			// Same lookup as OnSelectedIndexChanged, repeated for the notification raised when the
			// user commits a choice.
			foreach (var item in m_indexToAgeMap)
			{
				if (item.Key == SelectedIndex + m_offset)
				{
					m_selectedAge = item.Value;
					break;
				}
			}

			base.OnSelectionChangeCommitted(e);
		}

		private void PopulateComboBox()
		{
			// Table and items are both cleared first so that repeated calls do not add duplicate
			// keys, which Dictionary.Add would reject with an exception.
			m_indexToAgeMap.Clear();

			Items.Clear();

			m_indexToAgeMap.Add(0, Age.None);
			m_indexToAgeMap.Add(1, Age.Month_1);
			m_indexToAgeMap.Add(2, Age.Months_2);
			m_indexToAgeMap.Add(3, Age.Months_3);
			m_indexToAgeMap.Add(4, Age.Months_4);
			m_indexToAgeMap.Add(5, Age.Months_5);
			m_indexToAgeMap.Add(6, Age.Months_6);
			m_indexToAgeMap.Add(7, Age.Months_7);
			m_indexToAgeMap.Add(8, Age.Months_8);
			m_indexToAgeMap.Add(9, Age.Months_9);
			m_indexToAgeMap.Add(10, Age.Months_10);
			m_indexToAgeMap.Add(11, Age.Months_11);
			m_indexToAgeMap.Add(12, Age.Months_12);
			m_indexToAgeMap.Add(13, Age.Months_13_15);
			m_indexToAgeMap.Add(14, Age.Months_16_18);
			m_indexToAgeMap.Add(15, Age.Months_19_21);
			m_indexToAgeMap.Add(16, Age.Months_22_24);
			m_indexToAgeMap.Add(17, Age.Years_3);
			m_indexToAgeMap.Add(18, Age.Years_4);
			m_indexToAgeMap.Add(19, Age.Years_5);
			m_indexToAgeMap.Add(20, Age.Years_6);
			m_indexToAgeMap.Add(21, Age.Years_7);
			m_indexToAgeMap.Add(22, Age.Years_8);
			m_indexToAgeMap.Add(23, Age.Years_9);
			m_indexToAgeMap.Add(24, Age.Years_10);
			m_indexToAgeMap.Add(25, Age.Years_11);
			m_indexToAgeMap.Add(26, Age.Years_12);
			m_indexToAgeMap.Add(27, Age.Years_13);
			m_indexToAgeMap.Add(28, Age.Years_14);
			m_indexToAgeMap.Add(29, Age.Years_15);
			m_indexToAgeMap.Add(30, Age.Years_16);
			m_indexToAgeMap.Add(31, Age.Years_17);
			m_indexToAgeMap.Add(32, Age.Years_18);
			m_indexToAgeMap.Add(33, Age.Adult);

			ResetComboBox();
		}

		private void ResetComboBox()
		{
			Items.Clear();

			// The 33 labels are in the same order as table keys 1 to 33. Each numeric argument
			// passes through ConvertToSelectedUnit before being formatted into a resource
			// template, and the last label is the plain Adult text.
			Items.AddRange(new object[]
            {
                string.Format(Resource.textMonth, (0).ConvertToSelectedUnit()),
                string.Format(Resource.textMonths, (6).ConvertToSelectedUnit()),
                string.Format(Resource.textMonths, (12).ConvertToSelectedUnit()),
                string.Format(Resource.textMonths, (18).ConvertToSelectedUnit()),
                string.Format(Resource.textMonths, (24).ConvertToSelectedUnit()),
                string.Format(Resource.textMonths, (30).ConvertToSelectedUnit()),
                string.Format(Resource.textMonths, (36).ConvertToSelectedUnit()),
                string.Format(Resource.textMonths, (42).ConvertToSelectedUnit()),
                string.Format(Resource.textMonths, (48).ConvertToSelectedUnit()),
                string.Format(Resource.textMonths, (54).ConvertToSelectedUnit()),
                string.Format(Resource.textMonths, (62).ConvertToSelectedUnit()),
                string.Format(Resource.textMonths, (70).ConvertToSelectedUnit()),
                string.Format(Resource.textAge_MonthInterval, (78).ConvertToSelectedUnit(), 
                    (86).ConvertToSelectedUnit()),
                string.Format(Resource.textAge_MonthInterval, (94).ConvertToSelectedUnit(), 
                    (102).ConvertToSelectedUnit()),
                string.Format(Resource.textAge_MonthInterval, (110).ConvertToSelectedUnit(), 
                    (118).ConvertToSelectedUnit()),
                string.Format(Resource.textAge_MonthInterval, (126).ConvertToSelectedUnit(), 
                    (134).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (142).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (148).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (154).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (160).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (166).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (172).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (178).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (184).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (192).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (200).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (208).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (216).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (224).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (232).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (240).ConvertToSelectedUnit()),
                string.Format(Resource.textYears, (248).ConvertToSelectedUnit()),
                Resource.textAdult
            });

			// Inserting at the front shifts every label down by one, which is what makes offset 0
			// line up item index with key.
			if (m_ageNoneVisible)
				Items.Insert(0, Resource.textSelectAge);

			// Resetting to the first item means any repopulation discards the previous choice.
			SelectedIndex = 0;
		}

		private static Age MapMonthToKaarInterval(int months)
		{
			if (months >= 1 && months <= 12)
			{
				// Returns the Age whose underlying value equals months, so this branch relies on
				// that enum numbering.
				return (Age)months;
			}
			if (months >= 13 && months <= 15)
			{
				return Age.Months_13_15;
			}
			if (months >= 16 && months <= 18)
			{
				return Age.Months_16_18;
			}
			if (months >= 19 && months <= 21)
			{
				return Age.Months_19_21;
			}
			if (months >= 22 && months <= 24)
			{
				return Age.Months_22_24;
			}
			// From 25 months on, each year bucket covers twelve months; for example, 30 months
			// gives Years_3 and 50 gives Years_5. Branches are tested in order, so the first
			// matching range wins.
			if (months >= 25 && months <= 36)
			{
				return Age.Years_3;
			}
			if (months >= 37 && months <= 48)
			{
				return Age.Years_4;
			}
			if (months >= 49 && months <= 60)
			{
				return Age.Years_5;
			}
			if (months >= 61 && months <= 72)
			{
				return Age.Years_6;
			}
			if (months >= 73 && months <= 84)
			{
				return Age.Years_7;
			}
			if (months >= 85 && months <= 96)
			{
				return Age.Years_8;
			}
			if (months >= 97 && months <= 108)
			{
				return Age.Years_9;
			}
			if (months >= 108 && months <= 120)
			{
				return Age.Years_10;
			}
			if (months >= 121 && months <= 132)
			{
				return Age.Years_11;
			}
			if (months >= 133 && months <= 144)
			{
				return Age.Years_12;
			}
			if (months >= 145 && months <= 156)
			{
				return Age.Years_13;
			}
			if (months >= 157 && months <= 168)
			{
				return Age.Years_14;
			}
			if (months >= 169 && months <= 180)
			{
				return Age.Years_15;
			}
			if (months >= 181 && months <= 192)
			{
				return Age.Years_16;
			}
			if (months >= 193 && months <= 204)
			{
				return Age.Years_17;
			}
			if (months >= 205 && months <= 216)
			{
				return Age.Years_18;
			}
			// Anything above 216 months, and also zero or negative counts, falls through to Adult.
			return Age.Adult;
		}

		public static Age CalculateAge(DateTime birthDate)
		{
			var age = Age.None;
			var today = DateTime.Today;
			// Only year and month are compared; the day of month is ignored throughout.
			var yearDifference = today.Year - birthDate.Year;

			if (yearDifference == 0)
			{
				// Same year and same month counts as Month_1 rather than zero months.
				if (today.Month - birthDate.Month == 0)
                    {age = Age.Month_1;}
				else
                { age = MapMonthToKaarInterval(today.Month - birthDate.Month); }
			}

			// Later blocks overwrite earlier results; whenever the months differ, exactly one of
			// the last two blocks runs and decides the result.
			if (yearDifference != 0 && today.Month == birthDate.Month)
                { age = MapMonthToKaarInterval(yearDifference * 12); }

			if (today.Month < birthDate.Month)
			{
				// Example: born in October with today in March three years later gives 36 - 7 = 29
				// months, which maps to Years_3.
				var ageInMonths = yearDifference * 12 - (birthDate.Month - today.Month);
				age = MapMonthToKaarInterval(ageInMonths);
			}

			if (birthDate.Month < today.Month)
			{
				// Example: born in February with today in May of the next year gives 12 + 3 = 15
				// months, which maps to Months_13_15. A birth month in the future yields a
				// negative count and therefore Adult.
				var ageInMonths = yearDifference * 12 + (today.Month - birthDate.Month);
				age = MapMonthToKaarInterval(ageInMonths);
			}
			return age;
		}

        protected override void Dispose(bool disposing)
		{
			// components is released only when disposing from code; the base combo box then
			// disposes its own resources.
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
		{
			SuspendLayout();
			ResumeLayout(false);
		}
	}
}
