// Stand-in for the GeneXus .NET runtime (GxClasses): 1-based collections and structured data types with their JSON.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using GeneXus.Application;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GeneXus.Utils
{
	public interface IGxJsonCollection
	{
		JArray ToJArray( );
		void FromJArray( JArray array );
	}

	public class GxSimpleCollection<T> : IGxJsonCollection, IEnumerable<T>
	{
		protected List<T> items = new List<T>();

		public int Count
		{
			get { return items.Count; }
		}

		public T Item( int index )
		{
			return items[index - 1];
		}

		/* Index 0 appends; another index inserts at that 1-based place. */
		public void Add( T item, int index )
		{
			if ( index <= 0 || index > items.Count )
				items.Add(item);
			else
				items.Insert(index - 1, item);
		}

		public void Clear( )
		{
			items.Clear();
		}

		public IEnumerator<T> GetEnumerator( )
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator( )
		{
			return items.GetEnumerator();
		}

		protected virtual JToken ItemToJson( T item )
		{
			return item == null ? JValue.CreateNull() : JToken.FromObject(item);
		}

		protected virtual T ItemFromJson( JToken token )
		{
			return token.ToObject<T>();
		}

		public JArray ToJArray( )
		{
			JArray array = new JArray();
			foreach ( T item in items )
				array.Add(ItemToJson(item));
			return array;
		}

		public void FromJArray( JArray array )
		{
			items.Clear();
			foreach ( JToken token in array )
				items.Add(ItemFromJson(token));
		}

		public string ToJSonString( bool includeState )
		{
			return ToJArray().ToString(Formatting.None);
		}

		/* "" or bad JSON leaves the collection empty. */
		public bool FromJSonString( string json, msglist messages )
		{
			items.Clear();
			try
			{
				FromJArray(JArray.Parse(json));
				return true;
			}
			catch ( Exception )
			{
				items.Clear();
				return false;
			}
		}
	}

	public class GXBaseCollection<T> : GxSimpleCollection<T> where T : GxUserType
	{
		IGxContext context;

		public GXBaseCollection( )
		{
		}

		public GXBaseCollection( IGxContext context, string type, string nameSpace )
		{
			this.context = context;
		}

		protected override JToken ItemToJson( T item )
		{
			return item.ToJObject();
		}

		protected override T ItemFromJson( JToken token )
		{
			T item = (T)Activator.CreateInstance(typeof(T), new object[] {context});
			item.FromJObject((JObject)token);
			return item;
		}
	}

	/* The base of the structured data types: each gxTpr_ property is a JSON member of the same name without the prefix. */
	public class GxUserType
	{
		protected IGxContext context;

		IEnumerable<PropertyInfo> Members( )
		{
			foreach ( PropertyInfo p in GetType().GetProperties() )
				if ( p.Name.StartsWith("gxTpr_") )
					yield return p;
		}

		public JObject ToJObject( )
		{
			JObject json = new JObject();
			foreach ( PropertyInfo p in Members() )
			{
				object value = p.GetValue(this);
				if ( value is GxUserType )
					json[p.Name.Substring(6)] = ((GxUserType)value).ToJObject();
				else if ( value is IGxJsonCollection )
					json[p.Name.Substring(6)] = ((IGxJsonCollection)value).ToJArray();
				else
					json[p.Name.Substring(6)] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
			}
			return json;
		}

		public void FromJObject( JObject json )
		{
			foreach ( PropertyInfo p in Members() )
			{
				JToken token = json.GetValue(p.Name.Substring(6), StringComparison.OrdinalIgnoreCase);
				if ( token == null || token.Type == JTokenType.Null )
					continue;
				object value = p.GetValue(this);
				if ( value is GxUserType )
					((GxUserType)value).FromJObject((JObject)token);
				else if ( value is IGxJsonCollection )
					((IGxJsonCollection)value).FromJArray((JArray)token);
				else
					p.SetValue(this, token.ToObject(p.PropertyType));
			}
		}

		public string ToJSonString( bool includeState )
		{
			return ToJObject().ToString(Formatting.None);
		}

		public bool FromJSonString( string json, msglist messages )
		{
			try
			{
				FromJObject(JObject.Parse(json));
				return true;
			}
			catch ( Exception )
			{
				return false;
			}
		}
	}
}

namespace GeneXus.Metadata
{
	using System.Linq;

	public static class ClassLoader
	{
		/* Creates nameSpace.className with the given constructor arguments and calls its method; out and ref arguments come back in args. */
		public static void Execute( string assemblyName, string nameSpace, string className, object[] constructorArgs, string methodName, object[] args )
		{
			string fullName = nameSpace + "." + className;
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName, false, true)).FirstOrDefault(t => t != null);
			if ( type == null )
				type = Assembly.Load(assemblyName).GetType(fullName, true, true);
			object instance = Activator.CreateInstance(type, constructorArgs);
			MethodInfo method = type.GetMethods().First(m => m.Name == methodName && m.GetParameters().Length == args.Length);
			method.Invoke(instance, args);
		}
	}
}
