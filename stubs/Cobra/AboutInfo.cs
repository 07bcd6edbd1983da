// Stand-in for the maker's Cobra library (not to be had): only the members that QRTest calls.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Cobra.Util
{
	/// <summary>
	///     The name and version of the running program.
	/// </summary>
	public class AboutInfo
	{
		#region Properties

		/// <summary>
		///     The name of the program.
		/// </summary>
		public string ProductName { get; private set; }

		/// <summary>
		///     The version of the program.
		/// </summary>
		public Version Version { get; private set; }

		#endregion

		#region Constructors

		/// <summary>
		///     The constructor of the class <see cref="AboutInfo" />, for the assembly that calls it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AboutInfo() : this(Assembly.GetCallingAssembly())
		{
		}

		/// <summary>
		///     The constructor of the class <see cref="AboutInfo" />.
		/// </summary>
		/// <param name="assembly">
		///     The assembly of the program.
		/// </param>
		public AboutInfo(Assembly assembly)
		{
			AssemblyName name = assembly.GetName();
			this.ProductName = name.Name;
			this.Version = name.Version;
		}

		#endregion
	}
}
