using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VarCom10;

namespace Enterprise
{
	/// <summary>
	/// The views in the build: every TVDocument-derived form class of the assemblies in the program's folder
	/// (a form class that other view forms derive from is their common base, not a view of its own).
	/// </summary>
	public static class ViewCatalog
	{
		private static List<Type> mViews;

		/// <summary>The view form classes, ordered by name.</summary>
		public static List<Type> GetViews()
		{
			if (mViews != null)
				return mViews;
			var types = new List<Type>();
			foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
			{
				Assembly assembly;
				try { assembly = Assembly.LoadFrom(file); }
				catch (BadImageFormatException) { continue; }
				catch (FileLoadException) { continue; }
				Type[] found;
				try { found = assembly.GetTypes(); }
				catch (ReflectionTypeLoadException ex) { found = ex.Types.Where(t => t != null).ToArray(); }
				types.AddRange(found.Where(t => t.IsPublic && !t.IsAbstract && typeof(TVDocument).IsAssignableFrom(t)
					&& t != typeof(TVDocument) && t.GetConstructor(Type.EmptyTypes) != null));
			}
			mViews = types.Where(t => !types.Any(other => other.BaseType == t)).Distinct()
				.OrderBy(t => t.Name, StringComparer.Ordinal).ToList();
			return mViews;
		}

		/// <summary>The view form class of that (short or full) name, or null.</summary>
		public static Type FindView(string formClassName)
		{
			return GetViews().FirstOrDefault(t => t.Name == formClassName || t.FullName == formClassName);
		}

		/// <summary>
		/// Opens the view: creates the form, hands it its parameter, initializes it and shows it as a child of the
		/// main window. The name may carry the view's parameter after a '?' ("TVSomeForm?OID=..;COMPANY=.."), as
		/// TVObjectDetails passes it. Answers the view, or null when no view of that name is in the build.
		/// </summary>
		public static TVDocument OpenView(string formClassName)
		{
			int question = formClassName.IndexOf('?');
			string parameter = question < 0 ? "" : formClassName.Substring(question + 1);
			Type type = FindView(question < 0 ? formClassName : formClassName.Substring(0, question));
			return type == null ? null : OpenView(type, parameter);
		}

		/// <summary>Opens the view of that form class with the parameter (as <see cref="OpenView(string)"/>).</summary>
		public static TVDocument OpenView(Type type, string parameter)
		{
			var view = (TVDocument)Activator.CreateInstance(type);
			view.SetParameter(parameter);
			view.Initialize();
			view.MdiParent = Application.OpenForms[0];
			view.Show();
			return view;
		}
	}
}
