/*
 * Keeps Parameter objects in order and writes them out either as XML, one item after another, or
 * as a script array in square brackets with commas between items. OnValidate stops any
 * non-Parameter value from being added or set through List.
 */
using System;
using System.Collections;
using System.Xml;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	/// Typed collection of Parameter objects
	/// </summary>
	[Serializable]
	public class ParameterCollection : CollectionBase
	{
		public ParameterCollection()
		{
		}

		public ParameterCollection(ParameterCollection coll)
		{
			// Adds the other collection's items straight to InnerList, so OnValidate is not run
			// for them.
			InnerList.AddRange(coll);
		}

		public Parameter this[int index]
		{
			get
			{
				return (Parameter)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		public virtual void Add(Parameter parameter)
		{
			List.Add(parameter);
		}

		public virtual void Remove(Parameter parameter)
		{
			List.Remove(parameter);
		}

		public bool Contains(Parameter parameter)
		{
			return List.Contains(parameter);
		}

		public int IndexOf(Parameter parameter)
		{
			return List.IndexOf(parameter);
		}

		protected override void OnValidate(object value)
		{
			base.OnValidate(value);
			if (!(value is Parameter))
			{
				throw new ArgumentException("Collection only supports Parameter objects.");
			}
		}

		internal void WriteTo(XmlWriter writer)
		{
			for (int i = 0; i < Count; i++)
			{
				this[i].WriteTo(writer);
			}
		}

		internal void WriteTo(JavaScriptWriter writer)
		{
			writer.Write("[");
			// A comma goes before every item except the first, so two items give "[a,b]" and an
			// empty collection gives "[]".
			bool needsSeparator = false;
			for (int i = 0; i < Count; i++)
			{
				if (needsSeparator)
				{
					writer.Write(",");
				}
				this[i].WriteTo(writer);
				needsSeparator = true;
			}
			writer.Write("]");
		}
	}
}
