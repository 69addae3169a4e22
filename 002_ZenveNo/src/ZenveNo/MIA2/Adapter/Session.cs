/*
 * Adapts a legacy session object to the newer session interface, and most members forward straight
 * to the wrapped object. Load goes through a static cache keyed by session id that every instance
 * shares. Save stamps the current examiner and the update date. SaveNew links the session to a
 * session group created today, a hardware group and a hardware record before inserting it.
 */
using System;
using System.Collections.Generic;
using ZenveNo.MIA2.Adapter;
using ZenveNo.MIA;
using ZenveNo.MIA.Shell;

namespace ZenveNo.MIA2.Adapter
{
	class Session : AdapterObject<ZenveNo.MIA.ISession>, ZenveNo.MIA2.Adapter.ISession 
	{
		/// <summary>
		/// This cache is shared by all instances and is never cleared here. Add runs only after
		/// ContainsKey fails, so it never meets a duplicate id.
		/// </summary>
		public static Dictionary<int, ZenveNo.MIA.ISession> cach = new Dictionary<int, ZenveNo.MIA.ISession>();
		readonly IMia mia;

		public Session(IMia mia1)
			: base(mia1.GetSessionObject)
		{
			mia = mia1;
		}

		public string CreateDate
		{
			get { return mia1Object.CreateDate; }
			set { mia1Object.CreateDate = value; }
		}

		public void Delete()
		{
			mia1Object.Delete();
		}

		public int ExaminerId
		{
			get { return mia1Object.ExaminerId; }
			set { mia1Object.ExaminerId = value; }
		}

		public int[] GetTestList()
		{
			return ZenveNo.MIA.SuiteProxy.Common.DataExtractor.GetRow(mia1Object.GetTestList());
		}

		public int Id
		{
			get { return mia1Object.Id; }
			set { mia1Object.Id = value; }
		}

		public int[] List()
		{
			return ZenveNo.MIA.SuiteProxy.Common.DataExtractor.GetRow(mia1Object.List());
		}

		public void Load()
		{
			// On a hit, the wrapped object is replaced by the cached one, so later property
			// changes go to that shared instance. On a miss, the object is loaded and then cached
			// under its id.
			if (cach.ContainsKey(mia1Object.Id))
			{
				mia1Object = cach[mia1Object.Id];
			}
			else
			{
				mia1Object.Load();
				cach.Add(mia1Object.Id, mia1Object);
			}
		}
		
		public void Save()
		{
			mia1Object.ExaminerId = mia.CurrentExaminerId;
			// UpdateDate reads the wrapped object, so an existing value is kept and only null
			// becomes the current time.
			mia1Object.UpdateDate = UpdateDate ?? DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture);
			mia1Object.Save();
		}

		public void SaveNew(int clientId)
		{
			var client = mia.GetClientObject;
			client.Id = clientId;
			client.Load();

			int groupId = client.GetLastSessionGroupId();
			var sg = mia.GetSessionGroupObject;
			sg.Id = groupId;
			sg.Load();
			// A new group is made when the client's last group was not created today or none
			// exists (id 0). Dates are compared as invariant-culture strings, so a group created
			// today is reused.
			if (sg.CreateDate != DateTime.Today.ToString(System.Globalization.CultureInfo.InvariantCulture) || sg.Id == 0)
			{
				sg.CreateDate = DateTime.Today.ToString(System.Globalization.CultureInfo.InvariantCulture);
				sg.UpdateDate = sg.CreateDate;
				sg.Description = DateTime.Today.ToString();
				sg.SaveNew();
				client.AddSessionGroup(sg.Id, mia.CurrentExaminerId);    
			}

			// The hardware group is found by name, and that name depends on the registry flag read
			// in ModuleName.
			var hardwaregroup = mia.GetHardwareGroupObject;
			hardwaregroup.GroupName = ModuleName;
			hardwaregroup.Load();

			int hardwaregroupId = hardwaregroup.Id;
			var hardware = mia.GetHardwareObject;
			hardware.InstrumentName = HardwareName;
			hardware.Load();
			int hardwareId = hardware.Id;

			mia1Object.HardwareId = hardwareId;
			mia1Object.HardwareGroupId = hardwaregroupId;
			mia1Object.ExaminerId = mia.CurrentExaminerId;
			mia1Object.CreateDate = CreateDate ?? DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture);
			mia1Object.SessionGroupId = sg.Id;
			mia1Object.SaveNew();

		}

		public string SessionName
		{
			get { return mia1Object.SessionName; }
			set { mia1Object.SessionName = value; }
		}

		public string SessionSettings
		{
			get { return mia1Object.SessionSettings; }
			set { mia1Object.SessionSettings = value; }
		}

		public string SessionDescription
		{
			get { return mia1Object.SessionDescription; }
			set { mia1Object.SessionDescription = value; }
		}

		public string UpdateDate
		{
			get { return mia1Object.UpdateDate; }
			set { mia1Object.UpdateDate = value; }
		}

		public string RecordingSoftware
		{
			get
			{
				var hardwaregroup = mia.GetHardwareGroupObject;
				hardwaregroup.Id = mia1Object.HardwareGroupId;
				hardwaregroup.Load();
				return hardwaregroup.GroupName;
			}
		}

		private string ModuleName
		{
			get 
			{
				// Any registry failure, such as a missing key or value, leaves the flag false and
				// yields "Affinity Suite".
				bool isEquinox = false;
				try
				{
					var regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ZALNERO\Affinity Suite\");
					String value = regkey.GetValue("IsEquinox").ToString();

					if (value == "1")
					{
						isEquinox = true;
					}

				}
				catch
				{ }

				if (isEquinox)
				{
					return "Equinox Suite";
				}
				else
				{
					return "Affinity Suite";
				}
			}
		}

		private string HardwareName
		{
			get
			{
				return "Affinity/Equinox";
			    }
		}
	}
}
