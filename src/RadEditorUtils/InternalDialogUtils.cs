using System;
using System.Collections;
using System.Text;
using System.Xml;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using Telerik.WebControls.RadEditorUtils;
using Telerik.WebControls;

namespace Telerik.WebControls.RadEditorUtils
{
	[Serializable]
	public class InternalDialogParameters: Hashtable
	{
		/// <summary>
		/// Adds a key/value pair from xml node with attributes name and value
		/// </summary>
		/// <param name="toolsFileNode">Node whose attributes "Name" and "Value" will be a HashTable key and respective value</param>
		internal virtual void Add(XmlNode toolsFileNode)
		{
			XmlAttribute keyAttr = toolsFileNode.Attributes["name"];
			XmlAttribute valueAttr = toolsFileNode.Attributes["value"];
			// Nodes missing either attribute are skipped; a repeated name makes Hashtable.Add
			// throw.
			if(keyAttr != null && valueAttr != null)
				Add(keyAttr.Value, valueAttr.Value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Telerik.WebControls.RadEditorUtils.InternalDialogParameters" />
		/// class.
		/// </summary>
		public InternalDialogParameters()
	    {
	    }

		///<summary>
		///Used for deserialization purposes.
		///</summary>
		protected InternalDialogParameters(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Serializes the current dialog parameters object into a
		/// JavaScript statement, that reconstructs the object when
		/// it is executed.
		/// </summary>
		internal string Serialize()
		{
			return new InternalDialogParametersSerializer( this ).Result;
		}

		/// <summary>
		/// Takes a string obtained by calling Instance.Serialize() and
		/// reconstructs the dialog parameters object.
		/// </summary>
		internal static InternalDialogParameters Deserialize(string source)
		{
			InternalDialogParameters parameters = InternalDialogParametersSerializer.Deserialize(source);
			// A null result is turned into an ArgumentException, so callers never receive null.
			if(parameters == null)
				throw new ArgumentException("The Dialog parameters are corrupted.");

			return parameters;
		}

	}

	/// <summary>
	/// Simple collection for InternalDialogParameters
	/// </summary>
	[Serializable]
	public class InternalDialogParametersDictionary: DictionaryBase
	{
		/// <summary>
		/// Indexing accessor
		/// </summary>
		public InternalDialogParameters this[string key]
		{
			get
			{
				return (InternalDialogParameters)Dictionary[key];
			}
			set
			{
				Dictionary[key] = value;
			}
		}


		/// <summary>
		/// Inherited add method
		/// </summary>
		public void Add(string key, InternalDialogParameters value)
		{
			Dictionary.Add(key, value);
		}

		/// <summary>
		/// Inherited Contains method
		/// </summary>
		public bool Contains(string key)
		{			
			return Dictionary.Contains(key);
		}

		/// <summary>
		/// Inherited remove method
		/// </summary>
		public void Remove(string key)
		{
			Dictionary.Remove(key);
		}

		/// <summary>
		/// Validation routine
		/// </summary>
		protected override void OnValidate(Object key, Object value)
		{
			// Runs on every add or set, so only string keys and InternalDialogParameters values
			// get in.
			if ( ! (key is string) )
				throw new ArgumentException("Key must be of type String.","key");
			if ( ! (value is InternalDialogParameters) )
				throw new ArgumentException("Value must be of type " + typeof(InternalDialogParameters).FullName + ".","value");
		}

		/// <summary>
		/// Serializes current instance to JavaScript object
		/// </summary>
		internal string ToJavaScriptArray()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			foreach(DictionaryEntry entry in this)
			{
				string paramStr = ((InternalDialogParameters)entry.Value).Serialize();
				// Each value is written inside single quotes, so its single quotes are escaped;
				// keys are written unquoted.
				sb.AppendFormat("{0}:'{1}',", entry.Key, paramStr.Replace("'", "\\'"));
			}
			// An empty dictionary stays "{}"; otherwise the trailing comma goes, giving
			// {a:'x',b:'y'}.
			if(sb.Length > 1)
				sb.Remove(sb.Length - 1, 1);//remove last comma
			sb.Append("}");
			return sb.ToString();
		}

		#region StoreLoadParameters -- Session & Cache
		/// ----------------------------------------------------------------------
		/// StoreLoadParameters -- Session & Cache
		/// ----------------------------------------------------------------------

		private static string GetSessionCookieKey(string pageGUID, string editorID)
		{
			// The same key names the session entry and the cookie, e.g.
			// "RadEditor:<pageGUID>:<editorID>".
			return string.Format("RadEditor:{0}:{1}", pageGUID, editorID);
		}

		/// <summary>
		/// Stores the specified parameters using the chosen DialogParametersMode
		/// </summary>
		internal static void Store(InternalDialogParametersDictionary internalParameters, string pageGUID, string editorID, DialogParametersMode mode, HttpContext context, int cookieExpirationTime)
		{
			switch(mode)
			{
				case DialogParametersMode.Session:
					HttpSessionState session = context.Session;
					// With no session, or session state off, nothing is stored and Load returns
					// null.
					if(session != null && session.Mode != SessionStateMode.Off)
						session[GetSessionCookieKey(pageGUID, editorID)] = internalParameters;
					break;

				case DialogParametersMode.Cookie:
					HttpCookie cookie = context.Request.Cookies[GetSessionCookieKey(pageGUID, editorID)];
					// An existing cookie is reused so the cache key stays the same across
					// requests. A new one gets a random GUID and no Expires value.
					if(cookie == null)
					{
						cookie = new HttpCookie(GetSessionCookieKey(pageGUID, editorID), Guid.NewGuid().ToString());
						context.Response.Cookies.Add(cookie);
					}
					// The expiration is sliding, so each read restarts the timer. NotRemovable
					// keeps the entry from being evicted under memory pressure.
					context.Cache.Insert(GetCacheKey(cookie), internalParameters, null,
						Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(cookieExpirationTime), 
						CacheItemPriority.NotRemovable, null);
					//This will invalidate (remove) the cached dialog parameters
					//in cookieExpirationTime minutes, thus preventing fake parameters to be loaded later
					break;

				case DialogParametersMode.Javascript:
					//nothing to do here
					break;

				default:
					throw new ApplicationException("Invalid DialogParametersMode.");					
			}
		}


		internal static string GetCacheKey(HttpCookie cookie)
		{
			// The cache key is the prefix plus the cookie's GUID value.
			return "RadEditor" + cookie.Value;
		}

		/// <summary>
		/// Loads the Dialog parameters from the session object or from the
		/// cache (found through the cookie).
		/// Returns null if failed.
		/// </summary>
		internal static InternalDialogParametersDictionary Load(string pageGUID, string editorID, DialogParametersMode mode, HttpContext context)
		{
			// Null IDs return null before the mode is checked, so no exception is thrown for a bad
			// mode here.
			if(pageGUID == null || editorID == null)
				return null;

			switch(mode)
			{   
				case DialogParametersMode.Cookie:
					HttpCookie cookie = context.Request.Cookies[GetSessionCookieKey(pageGUID, editorID)];
					if(cookie != null)
						return context.Cache[GetCacheKey(cookie)] as InternalDialogParametersDictionary;
					else
						return null;

				case DialogParametersMode.Session:
					HttpSessionState session = context.Session;
					if(session != null && session.Mode != SessionStateMode.Off)
						return session[GetSessionCookieKey(pageGUID, editorID)] as InternalDialogParametersDictionary;
					else
						return null;

				case DialogParametersMode.Javascript:
					// In this mode Store keeps nothing on the server.
					return null;

				default:
					throw new ArgumentException("Invalid DialogParametersMode");
			}
		}

		/// ----------------------------------------------------------------------
		#endregion
	}

}
