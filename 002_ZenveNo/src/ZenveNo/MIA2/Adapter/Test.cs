/*
 * Adapts a legacy test object to the newer test interface, and every member passes straight
 * through to the wrapped object. List turns the legacy result into an int array through
 * DataExtractor.GetRow.
 */
using System.Collections.Generic;
using ZenveNo.MIA2.Adapter;
using ZenveNo.MIA;
using ZenveNo.MIA.Shell;

namespace ZenveNo.MIA2.Adapter
{
	class Test : AdapterObject<ZenveNo.MIA.ITest>, ITest 
	{
		public Test(ZenveNo.MIA.ITest test)
			: base(test)
		{
		}

		public void Delete()
		{
			mia1Object.Delete();
			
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

		/// <summary>
		/// Unlike Session.Load, this always loads through the wrapped object and uses no cache.
		/// </summary>
		public void Load()
		{
			mia1Object.Load();
		}

		public void Save()
		{
			mia1Object.Save();
		}

		public void SaveNew()
		{
			mia1Object.SaveNew();
		}

		public int SessionId
		{
			get { return mia1Object.SessionId; }
			set { mia1Object.SessionId=value; }
		}

		public byte[] TestData
		{
			get { return mia1Object.TestData; }
			set { mia1Object.TestData=value; }
		}

		public string TestSettings
		{
			get { return mia1Object.TestSettings; }
			set { mia1Object.TestSettings=value; }
		}

		public string TestName
		{
			get { return mia1Object.TestName; }
			set { mia1Object.TestName=value; }
		}
	}
}
