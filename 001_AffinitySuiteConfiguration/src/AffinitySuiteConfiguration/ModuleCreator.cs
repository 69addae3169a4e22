/*
 * Builds the logic object for a suite module, with AUD, REM, HIT and VO each getting a new
 * instance of its own MainLogic class.
 */
using System;
using System.Runtime.CompilerServices;
using ZenveNo.DatabaseInterface;
using ZenveNo.ModuleControlInterface;
using IA.SuiteCommon.SuiteCommonLibrary.Intrefaces;

namespace AffinitySuiteConfiguration
{
	public class ModuleCreator : IModuleCreator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IModule CreateModule(ModuleId moduleId, string dataPath)
		{
			IModule result;
			switch (moduleId)
			{
			case ModuleId.AUD:
				result = new ZALNERO.AUD.AUDLogic.MainLogic();
				break;
			case ModuleId.REM:
				result = new ZALNERO.REM.MainLogic.MainLogic();
				break;
			case ModuleId.HIT:
				result = new ZALNERO.HIT.MainLogic.MainLogic();
				break;
			case ModuleId.VO:
				result = new ZALNERO.VO.Logic.MainLogic();
				break;
			default:
				// Any other ModuleId throws a plain Exception, so callers never receive a null
				// module.
				throw new Exception("Module id is not valid.");
			}
			return result;
		}
	}
}
