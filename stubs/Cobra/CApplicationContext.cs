// Stand-in for the maker's Cobra library (not to be had): only the members that QRTest calls.
using System;
using System.IO;

namespace Cobra.Context
{
	/// <summary>
	///     The context of the running program.
	/// </summary>
	public static class CApplicationContext
	{
		#region Properties

		/// <summary>
		///     The path of the error-log file, beside the program; each entry begins with "Time: ".
		/// </summary>
		public static string LogFileName
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Error.log"); }
		}

		#endregion
	}
}
