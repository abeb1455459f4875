// Stand-in for the SSIS runtime collections (Microsoft.SqlServer.Dts.Runtime): named collections with the
// lookups, enumerators and reflection-based properties that the tool calls. See README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.SqlServer.Dts.Runtime
{
	/// <summary>A collection whose items are found by name.</summary>
	public abstract class DtsCollection<T> : IEnumerable<T> where T : class
	{
		internal readonly List<T> Items = new List<T>();

		public int Count { get { return Items.Count; } }

		protected abstract bool Matches(T item, string index);

		internal T Find(string index)
		{
			return Items.Find(delegate(T item) { return Matches(item, index); });
		}

		public bool Contains(string index)
		{
			return Find(index) != null;
		}

		public void Remove(string index)
		{
			Items.Remove(this[index]);
		}

		/// <summary>
		/// This stub finds items only by the string keys that its subclass's Matches accepts; the
		/// SSIS runtime collections also take an integer position.
		/// </summary>
		public T this[string index]
		{
			get
			{
				T item = Find(index);
				if (item == null)
					throw new ArgumentException(string.Format("The element '{0}' cannot be found in the collection.", index));
				return item;
			}
		}

		IEnumerator<T> IEnumerable<T>.GetEnumerator() { return Items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}

	/// <summary>
	/// This stub's enumerators have no Reset, unlike those of the SSIS runtime.
	/// </summary>
	public class DtsEnumerator<T>
	{
		readonly IEnumerator<T> items;
		internal DtsEnumerator(IEnumerable<T> items) { this.items = items.GetEnumerator(); }
		public T Current { get { return items.Current; } }
		public bool MoveNext() { return items.MoveNext(); }
	}

	public class VariableEnumerator : DtsEnumerator<Variable> { internal VariableEnumerator(IEnumerable<Variable> items) : base(items) { } }
	public class ConfigurationEnumerator : DtsEnumerator<Configuration> { internal ConfigurationEnumerator(IEnumerable<Configuration> items) : base(items) { } }
	public class ConnectionEnumerator : DtsEnumerator<ConnectionManager> { internal ConnectionEnumerator(IEnumerable<ConnectionManager> items) : base(items) { } }
	public class PropertyEnumerator : DtsEnumerator<DtsProperty> { internal PropertyEnumerator(IEnumerable<DtsProperty> items) : base(items) { } }

	/// <summary>Variables, found by Name or by Namespace::Name.</summary>
	public class Variables : DtsCollection<Variable>
	{
		protected override bool Matches(Variable item, string index)
		{
			return item.QualifiedName == index || item.Name == index;
		}

		public Variable Add(string name, bool readOnly, string nameSpace, object val)
		{
			if (Contains(nameSpace + "::" + name))
				throw new ArgumentException(string.Format("The variable '{0}::{1}' already exists.", nameSpace, name));
			Variable variable = new Variable(name, readOnly, nameSpace, val);
			Items.Add(variable);
			return variable;
		}

		public VariableEnumerator GetEnumerator() { return new VariableEnumerator(Items); }
	}

	public class Configurations : DtsCollection<Configuration>
	{
		protected override bool Matches(Configuration item, string index) { return item.Name == index; }

		public Configuration Add()
		{
			Configuration configuration = new Configuration();
			Items.Add(configuration);
			return configuration;
		}

		public ConfigurationEnumerator GetEnumerator() { return new ConfigurationEnumerator(Items); }
	}

	public class Connections : DtsCollection<ConnectionManager>
	{
		protected override bool Matches(ConnectionManager item, string index) { return item.Name == index || item.ID == index; }

		public ConnectionEnumerator GetEnumerator() { return new ConnectionEnumerator(Items); }
	}

	public class Executables : DtsCollection<Executable>
	{
		protected override bool Matches(Executable item, string index) { return ((DtsContainer)item).Name == index; }
	}

	/// <summary>The readable public properties of one object, found by name.</summary>
	public class DtsProperties : DtsCollection<DtsProperty>
	{
		internal DtsProperties(DtsObject owner)
		{
			foreach (PropertyInfo info in owner.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
				if (info.CanRead && info.GetIndexParameters().Length == 0)
					Items.Add(new DtsProperty(info));
		}

		protected override bool Matches(DtsProperty item, string index) { return item.Name == index; }

		public PropertyEnumerator GetEnumerator() { return new PropertyEnumerator(Items); }
	}

	public class DtsProperty
	{
		readonly PropertyInfo info;

		internal DtsProperty(PropertyInfo info) { this.info = info; }

		public string Name { get { return info.Name; } }
		public bool Get { get { return info.CanRead; } }
		public TypeCode Type { get { return System.Type.GetTypeCode(info.PropertyType); } }

		public object GetValue(object o) { return info.GetValue(o, null); }

		/// <summary>The value is converted to the property's type; a read-only property or a bad value throws.</summary>
		public void SetValue(object o, object value)
		{
			System.Type type = info.PropertyType;
			if (info.GetSetMethod() == null)
				throw new InvalidOperationException(string.Format("The property '{0}' is read-only.", Name));
			if (type.IsEnum)
				value = Enum.Parse(type, value.ToString());
			else if (type != typeof(object) && value != null)
				value = Convert.ChangeType(value, type);
			info.SetValue(o, value, null);
		}

		public string GetExpression(object o)
		{
			string expression;
			return ((DtsObject)o).Expressions.TryGetValue(Name, out expression) ? expression : null;
		}

		public void SetExpression(object o, string expression)
		{
			((DtsObject)o).Expressions[Name] = expression;
		}
	}
}
