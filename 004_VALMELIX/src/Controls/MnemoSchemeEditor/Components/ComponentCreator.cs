/*
 * Builds an editor component from a configuration model by reflection: the model's type name, with
 * "Model" replaced by "Component", names a class in the namespace of Component, and that class's
 * constructor taking FileData and the model's exact runtime type is invoked.
 */
using VALMELIX.Configuration;
using System;
using System.Reflection;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
	public static class ComponentCreator
	{
		public static Component Create(FileData fileData, ModelComponent model)
		{
			var type = model.GetType();
			var namespaceName = typeof(Component).Namespace;
			// Every occurrence of "Model" is replaced, so a ModelLamp yields ComponentLamp.
			var name = model.GetType().Name.Replace("Model", "Component");
			var constructor = Type.GetType(namespaceName + "." + name).GetConstructor(new[] { typeof(FileData), type });
			if (constructor != null)
			{
				return (Component)constructor.Invoke(new object[] { fileData, model });
			}
			else
			{
				throw new ArgumentNullException("Method for creating \"" + name + "\" not found!");
			}
		}
	}
}
