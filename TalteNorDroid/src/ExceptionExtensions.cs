/*
 * Flattens an exception tree into lines of text. Messages and StackTraces walk it depth-first,
 * outer exception first. An AggregateException that has inner exceptions contributes all of them;
 * otherwise only the single InnerException is followed. FullMessage and FullStack join those
 * sequences with newlines, and a null exception yields an empty sequence, so the joined string is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalteNor.Droid
{
	public static class ExceptionExtensions
	{
		public static string FullStack( this Exception ex )
		{
			var stacks = ex.StackTraces();
			return string.Join(Environment.NewLine,stacks);
		}

		public static string FullMessage(this Exception ex )
		{
			var messages = ex.Messages();
			return string.Join(Environment.NewLine,messages);
		}

		public static IEnumerable<string> Messages(this Exception ex)
		{
			if (ex == null)
				yield break;

			yield return ex.Message;
			var innerExceptions = Enumerable.Empty<Exception>();
			// Example: an AggregateException wrapping A and B, where A wraps C, yields outer, A,
			// C, B in that order.
			if (ex is AggregateException &&
				(ex as AggregateException).InnerExceptions.Any())
			{
				innerExceptions = (ex as AggregateException).InnerExceptions;
			}
			else if (ex.InnerException != null)
			{
				innerExceptions = new[] { ex.InnerException };
			}

			foreach (var innerEx in innerExceptions)
			{
				foreach (var message in innerEx.Messages())
				{
					yield return message;
				}

			}


		}

		public static IEnumerable<string> StackTraces(this Exception ex)
		{
			if (ex == null)
				yield break;

			// StackTrace is null for an exception that was never thrown, so null entries can
			// appear; string.Join treats them as empty.
			yield return ex.StackTrace;
			var innerExceptions = Enumerable.Empty<Exception>();
			if (ex is AggregateException &&
				(ex as AggregateException).InnerExceptions.Any())
			{
				innerExceptions = (ex as AggregateException).InnerExceptions;
			}
			else if (ex.InnerException != null)
			{
				innerExceptions = new[] { ex.InnerException };
			}

			foreach (var innerEx in innerExceptions)
			{
				foreach (var message in innerEx.StackTraces())
				{
					yield return message;
				}

			}


		}

	}
}
