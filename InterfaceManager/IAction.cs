using System;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.InterfaceManager
{
	/// <summary>
	/// Interface for all actions.
	/// </summary>
	public interface IAction
	{
		/// <summary>
		/// Execute Action
		/// </summary>
		/// <returns></returns>
        RENRATO.DMS.Globals.Result Execute();
	}
}
