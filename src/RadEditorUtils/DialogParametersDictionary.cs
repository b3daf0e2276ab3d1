/*
 * Holds parameter sets keyed by dialog name and writes them out as XML or as a nested script
 * array. Add, the indexer, Contains and Remove all go through the base Dictionary view, so every
 * add or set passes OnValidate first. Output follows the inner hash table's key order, not
 * insertion order.
 */
using System;
using System.Xml;
using System.Collections;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	/// Encapsulates tree of parameters
	/// </summary>
	public class DialogParametersDictionary : DictionaryBase
    {
		public ParameterCollection this[string key]
		{
			get { return (ParameterCollection)Dictionary[key]; }
			set { Dictionary[key] = value; }
		}

		public ICollection Keys
		{
			get { return Dictionary.Keys; }
		}

		public ICollection Values
		{
			get { return Dictionary.Values; }
		}

		public void Add(string key, ParameterCollection value)
		{
			Dictionary.Add(key, value);
		}

		public bool Contains(string key) 
		{
			return Dictionary.Contains(key);
		}

		public void Remove(string key) 
		{
			Dictionary.Remove(key);
		}

		/// <summary>
		/// Rejects any key that is not a string and any value that is not a ParameterCollection, so
		/// the casts in the indexer and in both WriteTo loops hold.
		/// </summary>
		protected override void OnValidate(Object key, Object value)
		{
			if (!(key is string))
				throw new ArgumentException("Key must be of type String.","key");
			if (!(value is ParameterCollection))
				throw new ArgumentException("Value must be of type Telerik.WebControls.Parameter.","value");
		}

		internal void WriteTo(XmlWriter writer)
		{
			//Write root element
			writer.WriteStartElement("dialogParameters");
			foreach (string dialogName in this.Keys)
			{
				writer.WriteStartElement("dialog");
				writer.WriteAttributeString("name", dialogName);
				this[dialogName].WriteTo(writer);
				writer.WriteEndElement();
			}
			//Write end tag
			writer.WriteEndElement();
		}	
		
		/// <summary>
		/// For dialogs A and B this emits [['A',…],['B',…]]. The name is quote-escaped by the
		/// writer, and each collection writes its own items after the comma.
		/// </summary>
		internal void WriteTo(JavaScriptWriter writer)
		{
			bool needsSeparator = false;
			writer.Write("[");
			foreach (string dialogName in this.Keys)
			{
				if (needsSeparator)
					writer.Write(",");
				writer.Write("[");
				writer.Write("'{0}',", dialogName);
				this[dialogName].WriteTo(writer);
				writer.Write("]");
				needsSeparator = true;
			}
			writer.Write("]");
		}	

	}

}
