// Stand-in for the back-office server: documents cross the wire as copies, so that the server's stored documents
// and the windows' documents never share rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Brarovo.Data;

namespace Brarovo.Server
{
    /// <summary>
    /// Copies a document with its rows; the entities it refers to (products, stores...) are shared.
    /// </summary>
    internal static class DocumentCopier
    {
        private static readonly MethodInfo memberwiseClone =
            typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        public static T Copy<T>(T document) where T : AbstractDocument
        {
            var copy = (T)memberwiseClone.Invoke(document, null);
            foreach (var field in Fields(document.GetType()).Where(IsRowList))
            {
                var rows = (IList)field.GetValue(document);
                if (rows == null)
                {
                    continue;
                }
                var rowsCopy = (IList)Activator.CreateInstance(field.FieldType);
                foreach (var row in rows)
                {
                    rowsCopy.Add(CopyRow(row, document, copy));
                }
                field.SetValue(copy, rowsCopy);
            }
            return copy;
        }

        private static object CopyRow(object row, AbstractDocument document, AbstractDocument documentCopy)
        {
            if (row == null)
            {
                return null;
            }
            var rowCopy = memberwiseClone.Invoke(row, null);
            foreach (var field in Fields(row.GetType()).Where(field => ReferenceEquals(field.GetValue(row), document)))
            {
                field.SetValue(rowCopy, documentCopy);
            }
            return rowCopy;
        }

        /// <summary>
        /// A list of rows: a List of something that is not an entity.
        /// </summary>
        private static bool IsRowList(FieldInfo field)
        {
            var type = field.FieldType;
            return type.IsGenericType
                && type.GetGenericTypeDefinition() == typeof(List<>)
                && !typeof(PersistedEntity).IsAssignableFrom(type.GetGenericArguments()[0])
                && type.GetGenericArguments()[0].IsClass
                && type.GetGenericArguments()[0] != typeof(string);
        }

        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (var current = type; current != null && current != typeof(object); current = current.BaseType)
            {
                foreach (var field in current.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    yield return field;
                }
            }
        }
    }
}
