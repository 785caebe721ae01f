using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Veltevik.LogViewer.Common;

namespace Veltevik.LogViewer.Plugins
{
	/// <summary>
	/// Loads the add-ons that lie beside the program.
	/// </summary>
	internal static class AddOnLoader
	{
		private static readonly List<IAddOn> addOns = new List<IAddOn>();

		/// <summary>
		/// The add-ons of the last load.
		/// </summary>
		internal static IReadOnlyList<IAddOn> AddOns => addOns;

		/// <summary>
		/// Creates every public type that implements IAddOn in the assemblies of the program's
		/// folder that build on the plug-in SDK, runs ForceLoad on those that need it, and returns
		/// them all. They replace those of an earlier load, which went with the window that loaded them.
		/// </summary>
		internal static List<object> Load()
		{
			addOns.Clear();
			var loaded = new List<object>();
			var sdk = typeof(IAddOn).Assembly.GetName().Name;
			foreach (var path in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
			{
				Assembly assembly;
				try
				{
					var name = AssemblyName.GetAssemblyName(path);
					if (name.Name == sdk)
						continue;
					assembly = Assembly.Load(name);
				}
				catch (BadImageFormatException)
				{
					continue;
				}
				if (!assembly.GetReferencedAssemblies().Any(r => r.Name == sdk))
					continue;
				foreach (var type in assembly.GetExportedTypes())
				{
					if (!typeof(IAddOn).IsAssignableFrom(type) || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
						continue;
					var addOn = (IAddOn)Activator.CreateInstance(type);
					(addOn as IForceInitialize)?.ForceLoad();
					addOns.Add(addOn);
					loaded.Add(addOn);
				}
			}
			return loaded;
		}
	}
}
