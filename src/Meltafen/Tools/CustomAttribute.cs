/*
 * Attributes that tag fields with the column names they match, or mark a field as the key column.
 * Each one only stores names; the matching itself happens in the code that reads these attributes.
 */
using System;
namespace Meltafen.Tools
{
    /// <summary>
    /// Fields are the only allowed target. Since AllowMultiple is not set, a field can carry at
    /// most one of each attribute.
    /// </summary>
    [System.AttributeUsageAttribute(System.AttributeTargets.Field)]
    public class ColumnMatchingAttribute : System.Attribute
    {
        public string[] ColumnNames;
        /// <summary>
        /// With params, leaving out every name gives an empty array rather than null.
        /// </summary>
        public ColumnMatchingAttribute(params string[] matchingColumnNames)
        {
            ColumnNames = matchingColumnNames;
        }
    }
    [System.AttributeUsageAttribute(System.AttributeTargets.Field)]
    public class ColumnKeyMatchingAttribute : System.Attribute
    {
        /// <summary>
        /// Holds no data: having the attribute on a field is all it says.
        /// </summary>
        public ColumnKeyMatchingAttribute()
        {
        }
    }
    [System.AttributeUsageAttribute(System.AttributeTargets.Field)]
    public class ColumnMatchingArrayAttribute : System.Attribute
    {
        public string[] ColumnNames;
        public ColumnMatchingArrayAttribute(params string[] matchingColumnNames)
        {
            ColumnNames = matchingColumnNames;
        }
    }
    [System.AttributeUsageAttribute(System.AttributeTargets.Field)]
    public class ColumnMatchingClassAttribute : System.Attribute
    {
        public string[] ColumnNames;
        public ColumnMatchingClassAttribute(params string[] matchingColumnNames)
        {
            ColumnNames = matchingColumnNames;
        }
    }
    [System.AttributeUsageAttribute(System.AttributeTargets.Field)]
    public class ColumnMatchingClassArrayAttribute : System.Attribute
    {
        public string[] ColumnNames;
        public ColumnMatchingClassArrayAttribute(params string[] matchingColumnNames)
        {
            ColumnNames = matchingColumnNames;
        }
    }
}
