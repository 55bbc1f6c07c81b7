/*
 * Extension helpers that compare and deep-copy objects through their Newtonsoft JSON form, and
 * that flatten an exception tree into text. Messages walks the tree recursively, and FullMessage
 * joins what it yields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace TalteNor
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Returns false when both arguments are the same reference or both null, or for
        /// different types, and true for different JSON output, so identical content reads as not modified.
        /// </summary>
        public static bool IsModified(this Object obj, object another)
        {
            if (obj == another)
            {
                return false;
            }

            if (obj == null || another == null)
            {
                return false;
            }

            if (obj.GetType() != another.GetType())
            {
                return false;
            }

            // Equality rests entirely on the serialized text, so members the serializer skips are
            // not compared.
            var objectJson = JsonConvert.SerializeObject(obj);
            var anotherJson = JsonConvert.SerializeObject(another);

            var modified = (objectJson != anotherJson);

            return modified;
        }

        public static T Clone<T>(this T source)
        {
            // TypeNameHandling.All writes type names into the JSON, so derived runtime types come
            // back as themselves. Ignoring reference loops keeps a self-referencing graph from
            // throwing, but the looping references are left out of the copy.
            var serializeSettings = new Newtonsoft.Json.JsonSerializerSettings { ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore, TypeNameHandling = TypeNameHandling.All };
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source, serializeSettings), serializeSettings);
        }

        public static string FullMessage(this Exception ex, bool includeStackTrace = false)
        {
            IEnumerable<string> messages = ex.Messages();
            string joined = string.Join(Environment.NewLine, messages);
            if (includeStackTrace)
            {
                // Only the outermost exception's stack trace is appended; inner traces are not
                // included.
                joined = joined + Environment.NewLine + ex.StackTrace;
            }

            return joined;
        }

        public static IEnumerable<string> Messages(this Exception ex)
        {
            if (ex == null)
            {
                yield break;
            }

            yield return ex.Message;

            IEnumerable<Exception> innerExceptions = Enumerable.Empty<Exception>();
            // An AggregateException with children contributes all of them, in order. Its single
            // InnerException is used only as the fallback, because it would show just the first
            // child.
            if (ex is AggregateException
                && ((AggregateException)ex).InnerExceptions.Any())
            {
                innerExceptions = ((AggregateException)ex).InnerExceptions;
            }
            else if (ex.InnerException != null)
            {
                innerExceptions = new Exception[] { ex.InnerException };
            }

            foreach (var inner in innerExceptions)
            {
                foreach (var message in inner.Messages())
                {
                    yield return message;
                }
            }
        }
    }
}
