/*
 * An exception whose message comes from a fixed table of texts, chosen by an enum value, with an
 * optional detail added after ": ". For example, new CExceptionViewModel(Type.ProjectCannotSave,
 * "x") has the message "Cannot save project: x".
 */
using System;

namespace Agora.ViewModel
{
	public class CExceptionViewModel : Exception
	{
		public static string[] Description = {	
			"Project not existing",
			"Project not saved",
			"Cannot load project",
			"Cannot save project",
			"Cannot set subdirectory : not in project's directory",
			"Cannot set current image",
			"Scenario not existing",
			"Scenario not saved",
			"Cannot load scenario",
			"Cannot save scenario",
			"Dimensions not set"
		};

		/// <summary>
		/// The constructors index Description by (int)t, so the members must stay in the same order
		/// as the Description entries.
		/// </summary>
		public enum Type {
			ProjectNotExisting,
			ProjectNotSaved,
			ProjectCannotLoad,
			ProjectCannotSave,
			ProjectSubDirectoryNotInProjectDirectory,
			ProjectCurrentImageNotExisting,
			ScenarioNotExisting,
			ScenarioNotSaved,
			ScenarioCannotLoad,
			ScenarioCannotSave,
			ScenarioDimensionsNotSet
		} ;

		public CExceptionViewModel(CExceptionViewModel.Type t)
			: base(Description[(int)t])	{}
		public CExceptionViewModel(CExceptionViewModel.Type t, String m)
			: base(Description[(int)t] + ": " + m)	{}
	}
}
