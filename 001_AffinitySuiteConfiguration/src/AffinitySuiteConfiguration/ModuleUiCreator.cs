/*
 * Builds the UI for a suite module and hands it the module's logic object, which is taken from
 * suiteLogic. AUD, REM, HIT and VO each map to their own UI class, and other ids throw.
 */
using System;
using System.Runtime.CompilerServices;
using ZenveNo.DatabaseInterface;
using ZenveNo.ModuleControlInterface;
using IA.SuiteCommon.SuiteCommonLibrary.Intrefaces;

namespace AffinitySuiteConfiguration
{
	public class ModuleUiCreator : IModuleUiCreator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IModuleUi CreateModuleUi(ModuleId moduleId, ISuiteLogic suiteLogic, ISuiteUi suiteUi)
		{
			// This lookup runs before the switch, so even an invalid id reaches GetModuleLogic
			// before the exception.
			IModule moduleLogic = suiteLogic.GetModuleLogic(moduleId);
			IModuleUi result;
			switch (moduleId)
			{
			case ModuleId.AUD:
				// AUD's UI takes suiteUi first, while the other three take the logic first.
				result = new ZALNERO.AUD.AUDMainUI.MainUI(suiteUi, moduleLogic);
				break;
			case ModuleId.REM:
				result = new ZALNERO.REM.MainUI.MainUi(moduleLogic, suiteUi);
				break;
			case ModuleId.HIT:
				result = new ZALNERO.HIT.MainUI.MainUi(moduleLogic, suiteUi);
				break;
			case ModuleId.VO:
				result = new ZALNERO.VO.MainUI.MainUIVO(moduleLogic, suiteUi);
				break;
			default:
				throw new Exception("Module id is not valid.");
			}
			return result;
		}
	}
}
