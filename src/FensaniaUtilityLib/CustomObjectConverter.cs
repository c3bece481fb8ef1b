using System;
using System.Data;
using System.Reflection;

namespace FensaniaUtilityLib
{
	public class CustomObjectConverter
	{
		/// <summary>
		/// A table of an object's public properties: a row for the object at Level 0, a row for each
		/// property at Level 1, and under a property that holds an object, its properties one Level deeper.
		/// Columns: Level, DataType, Display (the property name), Value.
		/// </summary>
		public static DataTable ObjectToDataTable(string strTableName, object source)
		{
			DataTable table = new DataTable(strTableName);
			table.Columns.Add("Level", typeof(int));
			table.Columns.Add("DataType", typeof(string));
			table.Columns.Add("Display", typeof(string));
			table.Columns.Add("Value", typeof(string));
			table.Rows.Add(new object[] { 0, source.GetType().Name, strTableName, "" });
			addProperties(table, source, 1);
			return table;
		}

		private static void addProperties(DataTable table, object source, int intLevel)
		{
			foreach (PropertyInfo property in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (property.GetIndexParameters().Length > 0)
					continue;
				object value = property.GetValue(source, null);
				bool blnNested = value != null && !(value is string) && !property.PropertyType.IsValueType;
				table.Rows.Add(new object[] { intLevel, property.PropertyType.Name, property.Name, blnNested || value == null ? "" : value.ToString() });
				if (blnNested)
					addProperties(table, value, intLevel + 1);
			}
		}
	}
}
