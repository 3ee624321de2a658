// Stand-in for Olive's extension methods on exceptions and types (OliveExtensions).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;

namespace Olive
{
    public static partial class OliveExtensions
    {
        /// <summary>The messages of the exception and all its inner ones.</summary>
        public static string ToFullMessage(this Exception error)
        {
            var messages = new List<string>();
            for (var ex = error; ex != null; ex = ex.InnerException) messages.Add(ex.Message);
            return messages.ToString(Environment.NewLine);
        }

        /// <summary>The exception with its type, messages and stack trace, for a log.</summary>
        public static string ToLogString(this Exception error) => error?.ToString() ?? string.Empty;

        /// <summary>Whether the exception comes from a failed network connection or request.</summary>
        public static bool IsNetworkRelated(this Exception error)
        {
            for (var ex = error; ex != null; ex = ex.InnerException)
                if (ex is HttpRequestException or WebException or SocketException or TimeoutException or System.Threading.Tasks.TaskCanceledException)
                    return true;
            return false;
        }

        /// <summary>The type's name as C# writes it, e.g. "List<String>".</summary>
        public static string GetProgrammingName(this Type type)
            => type.IsGenericType
                ? type.Name.Substring(0, type.Name.IndexOf('`')) + "<" + type.GetGenericArguments().Select(GetProgrammingName).ToString(", ") + ">"
                : type.Name;

        /// <summary>The object as T (a cast).</summary>
        public static T As<T>(this object value) => (T)value;

        /// <summary>The value of the property or field on the object.</summary>
        public static object GetValue(this MemberInfo member, object target) => member switch
        {
            PropertyInfo property => property.GetValue(target),
            FieldInfo field => field.GetValue(target),
            _ => throw new ArgumentException($"{member?.Name} is neither a property nor a field.")
        };

        public static bool IsA<T>(this Type type) => typeof(T).IsAssignableFrom(type);

        public static object CreateInstance(this Type type, params object[] args) => Activator.CreateInstance(type, args);

        public static T CreateInstance<T>(this Type type, params object[] args) => (T)Activator.CreateInstance(type, args);

        public static IEnumerable<MemberInfo> GetPropertiesAndFields(this Type type, BindingFlags flags)
            => type.GetProperties(flags).Cast<MemberInfo>().Concat(type.GetFields(flags));
    }
}
