using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace DataAccessLib.Extentions
{
    /// <summary>
    /// Extensions to Context to read Entity->Table and 
    /// Property->Column mappings
    /// </summary>
    public static class ContextExtensions
    {

        /// <summary>
        /// Gets the name of an entity class's mapped table
        /// </summary>
        /// <param name="T">The Entity class from </param>
        /// <returns>The name of the table mapped to T</returns>
        public static string GetTableName(Type T)
        {
            // First throws when T has no TableAttribute, and a null Name comes back when the
            // attribute omits it.
            var tableAttr = T.GetCustomAttributes(typeof(TableAttribute), true).First() as TableAttribute;
            return tableAttr.Name;
        }

        /// <summary>
        /// Gets an Entity class's mapped table by generic type, read from the
        /// trace SQL of its object set
        /// </summary>
        /// <typeparam name="T">anEntity class</typeparam>
        /// <param name="context">The OjbectContext over which to reflect</param>
        /// <returns>The name of the mapped srouce table</returns>
        public static string GetTableName<T>(this ObjectContext context) where T : class
        {
            var sql = context.CreateObjectSet<T>().ToTraceString();
            // Greedy match spans up to the last " AS" on the line, so the trace SQL shape decides
            // what is captured.
            var regex = new Regex("FROM (?<table>.*) AS");
            var match = regex.Match(sql);

            // No match yields an empty string rather than null.
            var table = match.Groups["table"].Value;
            return table;
        }

        /// <summary>
        /// Gets the propery->column mappings
        /// </summary>
        /// <typeparam name="T">An entity class upong which to reflect mappings</typeparam>
        /// <returns>A collection of PropertyInfo/Column pairs</returns>
        public static ICollection<KeyValuePair<PropertyInfo, string>> GetMappingInfo<T>() where T : class
        {
            // Properties without a ColumnAttribute, or whose attribute has no name, are dropped by
            // mapping them to empty and filtering.
            return typeof(T).GetProperties().Select(w1 => new KeyValuePair<PropertyInfo, string>(w1, (w1.GetCustomAttributes(typeof(ColumnAttribute)).FirstOrDefault() as ColumnAttribute)?.Name ?? string.Empty)).Where(w2 => w2.Value != string.Empty).ToList();
        }
    }
}
